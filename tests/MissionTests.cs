/// <summary>
/// Plays a shrine mission from approach to payout or failure, a boss fight through death to the
/// clear level, and the clear scene through to score entry. Child creates each part at a world
/// position, then parents it. BuildMission places kagerou at the origin and usuba at z 10, with a
/// floor holding hidden success and failure messages, a room with its entry trigger at z 4, a
/// prayer point and a circle at x 5, and a generator that spawns nothing.
/// </summary>
public class MissionTests : SceneTest
{
	static GameObject Child(string name, GameObject parent, float x = 0, float z = 0)
	{
		var child = Make(name, "Untagged", x, 0, z);
		child.transform.parent = parent.transform;
		return child;
	}

	/// <summary>kagerou at the origin, usuba ahead, and a floor whose room and circle lie on the way.</summary>
	static (GameObject kagerou, GameObject floor, GameObject circle) BuildMission(float settime)
	{
		MakeMain();
		Make("usuba", "player", 0, 0, 10);
		var kagerou = Make("kagerou");
		kagerou.Add<Collider>();
		kagerou.Add<Animation>();
		kagerou.Add<kagerou_targetpointmove>();
		kagerou.Add<mahoujin_start>().drop_item = Prefab("ofuda");
		var floor = Make("floor");
		floor.Add<floorkanriscript>();
		foreach (var name in new[] { "message_success", "message_falier" })
		{
			var message = Child(name, floor);
			message.Add<GUIText>();
			message.active = false;
		}
		var room = Child("room", floor, 0, 4);
		Child("roominchk", room, 0, 4).Add<Collider>().isTrigger = true;
		Child("inoripoint", room, 5, 4);
		Child("enemy_generator", floor, -5).Add<enemy_generater>().number = 0;
		var circle = Child("mahoujin", floor, 5, 4);
		var zone = circle.Add<Collider>();
		(zone.isTrigger, zone.radius) = (true, 1.5f);
		circle.Add<mahoujin>();
		circle.Add<timer_local>().settime = settime;
		circle.Add<mahoujin_bar>().enabled = false;
		return (kagerou, floor, circle);
	}

	[Fact]
	public void J10_kagerou_purifies_the_room_and_the_mission_pays_out()
	{
		var (kagerou, floor, circle) = BuildMission(1);
		var walk = Get<kagerou_targetpointmove>(kagerou);
		Host.Frames(10);
		Assert.True(Get<Animation>(kagerou).IsPlaying("dash"));
		Assert.True(kagerou.transform.position.z > 0.5f);
		// Mode 2 is reached once kagerou heads for the prayer point, after which the mission
		// starts and switches the generator on.
		Assert.True(Host.RunUntil(() => walk.mode == 2, 120));
		Assert.Equal("inoripoint", walk.target.name);
		Assert.True(Host.RunUntil(() => Get<mahoujin_start>(kagerou).is_start, 120));
		Assert.True(Get<enemy_generater>(GameObject.Find("enemy_generator")).is_generate);
		Assert.True(Host.RunUntil(() => Get<Animation>(kagerou).IsPlaying("inori"), 120));
		// Twenty frames into the prayer the circle's bar is shown, its energy partly filled and
		// the circle grown beyond scale 1.
		Host.Frames(20);
		Assert.True(Get<mahoujin_bar>(circle).enabled);
		Assert.InRange(Get<mahoujin_bar>(circle).Energy, 0.2f, 0.8f);
		Assert.True(circle.transform.localScale.x > 1);

		// The success message shows before any score is paid, and an enemy touching kagerou after
		// that logs no failure.
		Assert.True(Host.RunUntil(() => GameObject.Find("message_success") != null, 60));
		Assert.Equal(0, @global.score);
		Make("oni", "enemy", kagerou.transform.position.x, 0, kagerou.transform.position.z).Add<Collider>();
		Host.Frames(1);
		Assert.DoesNotContain("失敗", Host.Log);
		// When the floor is gone, 10000 has been added, the charm lies half a unit above kagerou,
		// walking mode is back to 1 and a success effect is cloned.
		Assert.True(Host.RunUntil(() => !floor, 200));
		Assert.Equal(10000, @global.score);
		Assert.Equal(kagerou.transform.position.y + 0.5f, GameObject.Find("ofuda(Clone)").transform.position.y);
		Assert.Equal(1, walk.mode);
		Assert.NotNull(GameObject.Find("success(Clone)"));
	}

	[Fact]
	public void J10_an_enemy_touching_kagerou_during_the_mission_fails_it()
	{
		var (kagerou, floor, _) = BuildMission(1);
		Assert.True(Host.RunUntil(() => Get<mahoujin_start>(kagerou).is_start, 240));
		// Two enemies touch kagerou in the same frame, yet the failure is logged exactly once.
		for (int i = 0; i < 2; i++) Make("oni", "enemy", kagerou.transform.position.x, 0, kagerou.transform.position.z).Add<Collider>();
		Host.Frames(1);
		Assert.Single(Host.Log, line => line == "失敗");
		Assert.NotNull(GameObject.Find("message_falier"));
		Assert.NotNull(GameObject.Find("damage2(Clone)"));
		// Waits for either outcome, then requires the floor to be gone with no score paid.
		Assert.True(Host.RunUntil(() => !floor || GameObject.Find("message_success") != null, 200));
		Assert.False(floor);
		Assert.Equal(0, @global.score);
	}

	[Fact]
	public void J11_the_boss_dashes_and_fires_rings_harder_under_half_hp_and_its_death_clears_the_stage()
	{
		var main = MakeMain();
		main.Add<sound_kanri>();
		main.Add<e>();
		var message = Make("message_clear").Add<GUIText>();
		message.enabled = false;
		Make("usuba", "player", 0, 0, -5).Add<status>();
		var boss = Make("sayaka", "enemy");
		var stats = boss.Add<status>();
		(stats.hp, stats.mhp, stats.score, stats.drop_item1) = (100, 100, 5000, Prefab("jewel"));
		var body = boss.Add<Rigidbody>();
		var animation = boss.Add<Animation>();
		var gun = boss.Add<au>();
		(gun.isplayer, gun.is_autointerval, gun.shot1_prefab) = (false, false, ShotPrefab());
		var mover = boss.Add<sayaka_moveanime>();
		// All six move points sit at x 8 ahead of the boss, so its first dash runs along +x at
		// speed 10.
		mover.target = GameObject.Find("usuba");
		(mover.movepoint1, mover.movepoint2, mover.movepoint3) = (Make("m1", "Untagged", 8), Make("m2", "Untagged", 8), Make("m3", "Untagged", 8));
		(mover.movepoint4, mover.movepoint5, mover.movepoint6) = (Make("m4", "Untagged", 8), Make("m5", "Untagged", 8), Make("m6", "Untagged", 8));
		boss.Add<sayaka_deathcheck>();
		Host.Frames(1);
		Assert.True(animation.IsPlaying("dash"));
		Assert.Equal(new Vector3(10, 0, 0), body.velocity);
		// The rings reach 40 enemy shots within 120 frames while the gun is in mode 7.
		Assert.True(Host.RunUntil(() => GameObject.FindGameObjectsWithTag("enemyshots").Length == 40, 120));
		Assert.Equal(7, gun.mode);
		// Below half of mhp the gun changes to mode 8 and then fires 16 shots per ring.
		stats.hp = 40;
		Assert.True(Host.RunUntil(() => gun.mode == 8, 240));
		Assert.True(Host.RunUntil(() => gun.shot_max == 16, 2));

		// At zero hp the boss pays its score, drops its jewel, clears all enemy shots, loses its
		// mover, stops its gun, plays down and shows the clear message.
		stats.hp = 0;
		Host.Frames(1);
		Assert.Equal(5000, @global.score);
		Assert.NotNull(GameObject.Find("jewel(Clone)"));
		Assert.NotNull(GameObject.Find("destroy(Clone)"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("enemyshots"));
		Assert.False(mover);
		Assert.False(gun.enabled);
		Assert.True(animation.IsPlaying("down"));
		Assert.True(message.enabled);
		Host.Frames(60);
		Assert.Empty(GameObject.FindGameObjectsWithTag("enemyshots"));
		// The message keeps full alpha for 60 frames, fades below half over the next 100, and then
		// the clear level loads.
		Assert.Equal(1, message.color.a);
		Host.Frames(100);
		Assert.InRange(message.color.a, 0, 0.5f);
		Assert.True(Host.RunUntil(() => Application.loadedLevelName == "clear", 20));
	}

	[Fact]
	public void J12_the_clear_scene_plays_its_lines_sound_circle_and_effects_then_opens_score_entry()
	{
		Host.Reset("clear");
		MakeMessages();
		var main = Make("main");
		main.Add<clearscene>();
		main.Add<sound_kanri>();
		main.Add<php>().enabled = false;
		var entry = main.Add<gui_inputscore2>();
		entry.enabled = false;
		var circle = Make("mahoujin");
		circle.transform.localScale = new Vector3(0.1f, 1, 0.1f);
		Make("clear_effect").Add<j>().effect1_prefab = Prefab("hikari");
		for (int i = 1; i <= 12; i++) Make("point" + i, "Untagged", i);
		Make("NightmareSkullPlacer");
		Host.Frames(1);
		Assert.Equal("薄葉|ようやく本体が姿を現したようね|usubaface", Shown());
		// Two clicks set no audio; the third gives main the clip "120".
		Fire1(2);
		Assert.Null(main.audio);
		Fire1();
		Assert.Equal("120", main.audio.clip.name);
		Fire1(2);
		// After two more clicks the placer is removed within 200 frames, by which time the circle
		// has grown in x from 0.1 to about 0.67 and y stays 1.
		Assert.True(Host.RunUntil(() => GameObject.Find("NightmareSkullPlacer") == null, 200));
		Assert.InRange(circle.transform.localScale.x, 0.67023f, 0.676f);
		Assert.Equal(1, circle.transform.localScale.y);
		// Effects appear four at a time across the twelve points, one batch every 24 frames, up to
		// 12.
		Assert.Equal(4, Count("hikari(Clone)"));
		Host.Frames(24);
		Assert.Equal(8, Count("hikari(Clone)"));
		Host.Frames(24);
		Assert.Equal(12, Count("hikari(Clone)"));
		Fire1(3);
		Assert.False(entry.enabled);
		// The last click opens score entry, enables php and hides the message text.
		Fire1();
		Assert.True(entry.enabled && Get<php>(main).enabled);
		Assert.False(GameObject.Find("message_text").guiText.enabled);
	}
}
