
public class TitleTests : SceneTest
{
	static (gui_title, gui_ranking) BuildTitle()
	{
		var main = Make("main");
		var title = main.Add<gui_title>();
		(title.xposi, title.yposi, title.xsize, title.ysize) = (280, 200, 470, 320);
		var ranking = main.Add<gui_ranking>();
		ranking.enabled = false;
		Host.Frames(1);
		return (title, ranking);
	}

	[Fact]
	public void J1_the_three_buttons_start_the_game_show_the_ranking_and_quit()
	{
		var (title, ranking) = BuildTitle();
		Assert.True(Host.Click("ゲームを終了する"));
		Host.Frames(1);
		Assert.True(Host.QuitAsked);

		Assert.True(Host.Click("ランキングを見る"));
		Host.Frames(2);
		Assert.False(title.enabled);
		Assert.True(ranking.enabled);
		Assert.Contains(Host.Gui, g => g.Text == "スコアランキング");

		BuildTitle();
		Assert.True(Host.Click("ゲームを始める"));
		Host.Frames(1);
		Assert.Equal("ama5", Application.loadedLevelName);
		Assert.Null(GameObject.Find("main"));
	}
}
