/*
 * Posts scores and reads the ranking over HTTP against a score server started for each test,
 * checking what the title and ranking screens show and that the back button works with the server
 * stopped. Because the requests take real time, every wait runs frames with short sleeps until a
 * condition or frame limit is reached.
 */
using System;
using System.Linq;
using System.Threading;

/// <summary>Runs a score server stand-in on the port of the http_proxy setting for each test.</summary>
public class RankingTests : SceneTest
{
	/// <summary>
	/// The port comes from the http_proxy environment variable, so that variable must hold a URI;
	/// Dispose stops the server before the base check runs.
	/// </summary>
	readonly ScoreServer server = ScoreServer.Start(new Uri(Environment.GetEnvironmentVariable("http_proxy")).Port);

	public override void Dispose()
	{
		server.Stop();
		base.Dispose();
	}

	/// <summary>Runs frames at about real speed, as the requests take real time.</summary>
	static bool Await(Func<bool> done, int frames = 300)
	{
		for (int i = 0; i < frames && !done(); i++)
		{
			Host.Frames(1);
			Thread.Sleep(10);
		}
		// Checked once more after the loop, so a result that arrives on the last frame still
		// counts.
		return done();
	}

	static void Post(php poster, string name, int score)
	{
		php.inputname = name;
		@global.score = score;
		// Counting earlier completion lines first makes the wait below need a new one, not one
		// left by an earlier post.
		int sent = Host.Log.Count(l => l == "送信が完了しました");
		poster.StartCoroutine(poster.post());
		Assert.True(Await(() => Host.Log.Count(l => l == "送信が完了しました") > sent));
	}

	/// <summary>The name and score labels beside a rank label of the last frame.</summary>
	static string[] Row(string rank)
	{
		var labels = Host.Gui.Where(g => g.Kind == "Label").Select(g => g.Text).ToList();
		int at = labels.IndexOf(rank);
		// A rank label is followed by its name and score labels, so the two next labels form the
		// row.
		return new[] { labels[at + 1], labels[at + 2] };
	}

	[Fact]
	public void J2_the_ranking_shows_the_posted_scores_best_first_and_goes_back_to_the_title()
	{
		var poster = Make("poster").Add<php>();
		Host.Frames(1);
		Post(poster, "usuba", 300);
		Post(poster, "kagerou", 900);
		Host.OnLevel("title", () => BuildTitle());
		Application.LoadLevel("title");
		// Loading the title fetches the ranking; a second entry means both posts came back.
		Assert.True(Await(() => php.getname[1] != null));
		Assert.True(Host.Click("ランキングを見る"));
		Host.Frames(2);
		Assert.Equal(new[] { "kagerou", "900" }, Row("1位"));
		Assert.Equal(new[] { "usuba", "300" }, Row("2位"));
		// Ranks with no entry show null name and score.
		Assert.Equal(new string[] { null, null }, Row("10位"));
		Assert.True(Host.Click("タイトルへ戻る"));
		Host.Frames(2);
		Assert.Equal("title", Application.loadedLevelName);
		Assert.Contains(Host.Gui, g => g.Text == "ゲームを始める");
	}

	[Fact]
	public void J3_a_typed_name_is_posted_with_the_score_and_then_ranked()
	{
		var main = Make("main");
		var entry = main.Add<gui_inputscore2>();
		(entry.xposi, entry.yposi) = (300, 200);
		var poster = main.Add<php>();
		@global.score = 4321;
		Host.Frames(1);
		Host.Type("miko of the north shrine gate");
		Host.Frames(1);
		Assert.True(Host.Click("スコア送信"));
		Host.Frames(1);
		// The typed name is cut to 25 characters: the 29 characters typed lose "gate".
		Assert.Equal("miko of the north shrine ", php.inputname);
		Assert.Contains(Host.Gui, g => g.Text == "登録が完了しました");
		Assert.True(Await(() => Host.Log.Contains("送信が完了しました")));
		poster.StartCoroutine(poster.get_server_ranking());
		Assert.True(Await(() => php.getname[0] != null));
		Assert.Equal("4321", php.getscore[0]);
		Assert.True(Host.Click("タイトルへ戻る"));
		Host.Frames(1);
		Assert.Equal("title", Application.loadedLevelName);
	}

	[Fact]
	public void With_no_server_the_ranking_stays_empty_and_the_back_button_works()
	{
		// Stopped before the title is built, so the ranking fetch fails and php.getname stays
		// empty after 100 frames.
		server.Stop();
		BuildTitle();
		Await(() => false, 100);
		Assert.Equal(0, php.getname.length);
		Assert.True(Host.Click("ランキングを見る"));
		Host.Frames(2);
		Assert.True(Host.Click("タイトルへ戻る"));
		Host.Frames(1);
		Assert.Equal("title", Application.loadedLevelName);
	}
}
