
/// <summary>
/// Clicks each of the three title buttons: quitting sets Host.QuitAsked, the ranking button swaps
/// gui_title for gui_ranking, and starting loads level ama5 and removes the "main" object.
/// </summary>
public class TitleTests : SceneTest
{
	[Fact]
	public void J1_the_three_buttons_start_the_game_show_the_ranking_and_quit()
	{
		var main = BuildTitle();
		var (title, ranking) = ((gui_title)main.GetComponent(typeof(gui_title)), (gui_ranking)main.GetComponent(typeof(gui_ranking)));
		Host.Frames(1);
		Assert.True(Host.Click("ゲームを終了する"));
		Host.Frames(1);
		Assert.True(Host.QuitAsked);

		Assert.True(Host.Click("ランキングを見る"));
		Host.Frames(2);
		Assert.False(title.enabled);
		Assert.True(ranking.enabled);
		Assert.Contains(Host.Gui, g => g.Text == "スコアランキング");

		Host.Reset();
		BuildTitle();
		Host.Frames(1);
		Assert.True(Host.Click("ゲームを始める"));
		Host.Frames(1);
		Assert.Equal("ama5", Application.loadedLevelName);
		Assert.Null(GameObject.Find("main"));
	}
}
