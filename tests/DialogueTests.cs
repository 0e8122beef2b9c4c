/// <summary>
/// Plays the message scripts of levels stage1, clear2 and ama5 by clicking or by calling their
/// coroutines, checking each shown line as "speaker|text|face" through Shown, the talking flag and
/// what a run-out scene opens. Stage1 is loaded for every test unless Host.Reset switches the level
/// first.
/// </summary>
public class DialogueTests : SceneTest
{
	public DialogueTests() : base("stage1") { }

	[Fact]
	public void J4_stage1_shows_scene_0_a_line_a_click_then_hides_the_window()
	{
		MakeMessages();
		Host.Frames(1);
		// One frame after loading, scene 0's first line is up and talking is set to 1.
		Assert.Equal("薄葉|…それで？どの神社にお友達がいるんだっけ？|usubaface", Shown());
		Assert.Equal(1, @global.talking);
		Fire1();
		Assert.Equal("陽炎|・・・沙耶香はここから北東の神社にいるはず|kagerouface", Shown());
		// Fire1 with a count clicks that many times, each click moving one line on.
		Fire1(5);
		Assert.Equal("|攻撃：マウスクリックで攻撃をします|usubaface", Shown());
		Fire1(6);
		Assert.Equal("|それではゲームスタートです|usubaface", Shown());
		// A click after the last line empties the screen and sets talking back to 0.
		Fire1();
		Assert.Empty(Host.Screen());
		Assert.Equal(0, @global.talking);
	}

	[Fact]
	public void J4_clear2_ignores_clicks_and_opens_score_entry_when_the_lines_run_out()
	{
		Host.Reset("clear2");
		var messages = MakeMessages();
		var entry = Make("main").Add<gui_inputscore2>();
		entry.enabled = false;
		Host.Frames(1);
		// In clear2 clicks show nothing, so lines are advanced only by showmessage_nonstop.
		Fire1(3);
		Assert.Equal(11, message_scene.mes.length);
		Assert.Equal("||", Shown());
		// Eleven calls reach the eleventh and last line without opening score entry; the twelfth
		// call runs past the end and enables it.
		for (int i = 0; i < 11; i++) messages.showmessage_nonstop();
		Assert.Equal("|...こうして今年も平和が守られたのであった|dummy", Shown());
		Assert.False(entry.enabled);
		messages.showmessage_nonstop();
		Assert.True(entry.enabled);
	}

	[Fact]
	public void J4_talk_point_plays_scene_1_on_entering_and_wakes_the_boss_on_leaving()
	{
		Host.Reset("ama5");
		MakeMessages();
		var player = Make("usuba", "player");
		player.Add<Collider>();
		player.Add<status>();
		var boss = Make("sayaka", "enemy", 0, 0, 20);
		(boss.Add<Animation>(), boss.Add<status>(), boss.Add<Rigidbody>()).Item2.mhp = 10;
		var mover = boss.Add<sayaka_moveanime>();
		mover.target = player;
		var gun = boss.Add<au>();
		mover.enabled = gun.enabled = false;
		var bar = Make("hpbar_sayaka").Add<GUITexture>();
		bar.enabled = false;
		var point = Make("talk", "Untagged", 0, 0, 3);
		point.Add<Collider>().isTrigger = true;
		point.Add<talk_point>();
		Host.Frames(1);

		// Entering the talk point shows scene 1's first line while the boss stays still; leaving
		// wakes its mover, gun and hp bar and removes the point.
		player.transform.position = new Vector3(0, 0, 3);
		Host.Frames(1);
		Assert.Equal("陽炎|沙耶香！！\n無事だったのねよかった・・・|kagerouface", Shown());
		Assert.False(mover.enabled);
		player.transform.position = Vector3.zero;
		Host.Frames(1);
		Assert.True(mover.enabled && gun.enabled && bar.enabled);
		Assert.False(point);
	}

	[Fact]
	public void J4_startkaiwa_plays_scene_0_lines_show_by_themselves_and_scene_5_goes_home()
	{
		Host.Reset("ama5");
		var messages = MakeMessages();
		messages.messpeed = 1;
		Make("start").Add<startkaiwa>();
		Host.Frames(1);
		Assert.Equal("薄葉|…それで？どの神社にお友達がいるんだっけ？|usubaface", Shown());
		messages.StartCoroutine(messages.showautomessage());
		// showautomessage puts the next line into the guiText at once, joined with commas, and
		// after 61 frames the following line has replaced it.
		Assert.Equal("陽炎,・・・沙耶香はここから北東の神社にいるはず,kagerouface", messages.gameObject.guiText.text);
		Host.Frames(61);
		Assert.Equal("陽炎,最近様子が変らしいの…\n沙耶香が心配,kagerouface", messages.gameObject.guiText.text);

		// Scene 5 leaves the level at ama5 for 300 frames and loads home on the next frame.
		messages.StartCoroutine(messages.setmessage(5));
		Host.Frames(300);
		Assert.Equal("ama5", Application.loadedLevelName);
		Host.Frames(1);
		Assert.Equal("home", Application.loadedLevelName);
	}
}
