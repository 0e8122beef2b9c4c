/*
 * Drives a player, an enemy and shots through frames of the scene host and checks the resulting
 * animation, position, HP, sound and spawned effect clones. Each test builds its objects with the
 * SceneTest helpers, then sets an input axis or presses a key, advances a set number of frames and
 * asserts on the state. The timings asserted here, such as frame counts between presses, are what
 * the scripts must keep.
 */
using System.Linq;


public class PlayerTests : SceneTest
{
	[Fact]
	public void J5_the_player_walks_within_its_limit_and_strikes_in_a_combo()
	{
		MakeMain();
		var player = Make("usuba", "player");
		player.Add<CharacterController>();
		var animation = player.Add<Animation>();
		var voice = player.Add<AudioSource>();
		player.Add<status>().atk = 3;
		var move = player.Add<playermove_anime>();
		// Caps x travel: after 6 frames x is about 0.4, about 0.067 a frame, so 36 frames would
		// reach 2.4 without the limit, yet it must stay between 0.9 and 1.
		move.movelimit_x = 1;
		var weapon = Make("buki", "ignore", 0, 0, 1);
		weapon.transform.parent = player.transform;
		var blade = weapon.Add<Collider>();
		blade.isTrigger = true;
		var swish = weapon.Add<AudioSource>();
		weapon.Add<hit_buki>();

		Host.Axis("Horizontal", 1);
		Host.Frames(6);
		Assert.True(animation.IsPlaying("walk"));
		// A positive Horizontal axis turns the player to face +x, a yaw of 90 degrees.
		Assert.InRange(player.transform.eulerAngles.y, 89.9f, 90.1f);
		Assert.InRange(player.transform.position.x, 0.39f, 0.41f);
		Host.Frames(30);
		Assert.InRange(player.transform.position.x, 0.9f, 1f);
		Host.Axis("Horizontal", 0);
		Host.Frames(1);
		Assert.True(animation.IsPlaying("idle"));
		Assert.False(blade.enabled);

		// Placed at the weapon's x and z so the trigger blade overlaps it once a strike enables
		// the blade.
		var enemy = Make("oni", "enemy", weapon.transform.position.x, 0, weapon.transform.position.z);
		enemy.Add<Collider>();
		var hp = enemy.Add<status>();
		hp.hp = 10;
		var body = enemy.Add<Rigidbody>();
		Host.Press("z");
		Host.Frames(3);
		Assert.True(animation.IsPlaying("atk3"));
		Assert.True(voice.isPlaying);
		// An atk of 3 takes the enemy from 10 to 7, and a z velocity below -3 shows it was knocked
		// back.
		Assert.Equal(7, hp.hp);
		Assert.True(body.velocity.z < -3);
		Assert.True(swish.isPlaying);
		Assert.NotNull(GameObject.Find("damage1(Clone)"));

		// A press one frame into the strike must not start atk2, but a press 14 frames in must, so
		// the combo only advances after a wait.
		Host.Press("z");
		Host.Frames(1);
		Assert.False(animation.IsPlaying("atk2"));
		Host.Frames(13);
		Host.Press("z");
		Host.Frames(2);
		Assert.True(animation.IsPlaying("atk2"));
		Assert.True(blade.enabled);
		Host.Frames(45);
		Assert.False(blade.enabled);

		// Called directly; its damage2 effect clone only appears on the next frame.
		move.damage();
		Assert.True(animation.IsPlaying("damage"));
		Host.Frames(1);
		Assert.NotNull(GameObject.Find("damage2(Clone)"));
	}
}

public class HpTests : SceneTest
{
	[Fact]
	public void J9_hp_reaches_zero_the_game_ends_and_continue_or_quit_follow()
	{
		MakeMain();
		var player = MakeFighter();
		var hp = Get<hpbaraccess>(player);
		Host.Frames(1);
		// Change sets the current HP rather than adding to it: 30 then 29, while -5 gives 0.
		Assert.Equal((100, 100), (hp.hp_current, hp.hp_max));
		hp.Change(30);
		Assert.Equal(30, hp.hp_current);
		hp.Change(29);
		Assert.Equal(29, hp.hp_current);

		// A score of 1000 makes the continue cost visible: it drops to 800.
		@global.score = 1000;
		hp.Change(-5);
		Assert.Equal(0, hp.hp_current);
		Host.Frames(2);
		Assert.True(Get<Animation>(player).IsPlaying("down"));
		Assert.False(Get<playermove_anime>(player).enabled);
		Assert.True(Get<gameovergui>(player).enabled);
		Assert.Contains("gameover", Host.Log);

		Assert.True(Host.Click("コンティニュー\n(スコア消耗)"));
		Host.Frames(1);
		Assert.Equal(800, @global.score);
		Assert.Equal(100, hp.hp_current);
		Assert.True(Get<playermove_anime>(player).enabled);
		Assert.False(Get<gameovergui>(player).enabled);
		// Only log lines printed after this count are checked, so the earlier game over line does
		// not fail the test.
		int printed = Host.Log.Count;
		Host.Frames(3);
		Assert.DoesNotContain("gameover", Host.Log.Skip(printed));

		// Setting HP to 0 ends the game again, and the quit button must then enable php and
		// gui_inputscore2.
		hp.Change(0);
		Host.Frames(2);
		Assert.True(Host.Click("やめる"));
		Host.Frames(1);
		Assert.True(Get<php>(player).enabled);
		Assert.True(Get<gui_inputscore2>(player).enabled);
	}

	/// <summary>
	/// The tag decides which side the shot hurts; each hit it makes spawns a clone of the spark
	/// prefab.
	/// </summary>
	static GameObject Shot(string tag, float power, float x)
	{
		var shot = Make("shot", tag, x);
		shot.Add<Collider>();
		var hit = shot.Add<shot_hithantei>();
		hit.shotpower = power;
		hit.hit_effect_pat1 = Prefab("spark");
		return shot;
	}

	[Fact]
	public void J7_shots_hurt_the_other_side_pass_ignore_and_stop_at_anything_else()
	{
		MakeMain();
		var player = MakeFighter();
		Host.Frames(1);
		Shot("enemyshots", 15, 0);
		Host.Frames(1);
		// An enemy shot of power 15 takes the player from 100 to 85 and is destroyed.
		Assert.Equal(85, Get<hpbaraccess>(player).hp_current);
		Assert.True(Get<Animation>(player).IsPlaying("damage"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("enemyshots"));

		var enemy = Make("oni", "enemy", 5);
		enemy.Add<Collider>();
		enemy.Add<status>().hp = 10;
		Make("lamp", "ignore", 10).Add<Collider>();
		Make("wall", "Untagged", 15).Add<Collider>();
		var onEnemy = Shot("playershots", 4, 5);
		var onLamp = Shot("playershots", 4, 10);
		var onWall = Shot("playershots", 4, 15);
		Host.Frames(1);
		Assert.Equal(6, Get<status>(enemy).hp);
		// Sparks come from the enemy and wall hits only; a destroyed shot tests false, so only the
		// shot on the lamp tagged ignore survives.
		Assert.Equal(2, Count("spark(Clone)"));
		Assert.False(onEnemy);
		Assert.True(onLamp);
		Assert.False(onWall);
	}
}
