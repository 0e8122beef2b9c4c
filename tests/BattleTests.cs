/*
 * Drives the game's battle scripts one simulated frame at a time: each test builds its scene from
 * bare objects and components, sets their public fields, then advances frames or presses keys and
 * asserts on tags, positions, stats and spawned clones. Point hangs a child on a holder, offset by
 * x and half a unit ahead, so the gun's three shot points form a row. Shots counts live objects by
 * tag, player shots by default, which is how firing and clean-up are observed.
 */
using System.Linq;

public class BattleTests : SceneTest
{
	/// <summary>
	/// Places the point in world coordinates from the holder's x and z, with y always 0, and only
	/// then parents it; the test later checks that these x offsets are still in place.
	/// </summary>
	static GameObject Point(GameObject holder, string name, float x)
	{
		var point = Make(name, "Untagged", holder.transform.position.x + x, 0, holder.transform.position.z + 0.5f);
		point.transform.parent = holder.transform;
		return point;
	}

	static GameObject[] Shots(string tag = "playershots") => GameObject.FindGameObjectsWithTag(tag);

	[Fact]
	public void J6_the_player_fires_by_power_level_and_a_power_item_raises_it()
	{
		MakeMain();
		var player = Make("usuba", "player");
		player.Add<Collider>();
		var stats = player.Add<status>();
		(stats.shot_atk, stats.nowpower) = (2, 1);
		var gun = player.Add<au>();
		gun.shot1_prefab = ShotPrefab();
		(gun.shotpoint, gun.shotpoint1, gun.shotpoint11) = (Point(player, "p", 0), Point(player, "p1", -0.3f), Point(player, "p11", 0.3f));
		// Lets the new components run a frame before the key press, so the press lands on a scene
		// that has already started.
		Host.Frames(1);
		Host.Press("z");
		Host.Frames(1);
		// At power 1 exactly one shot appears, named after the player's instance id and carrying
		// shot_atk, here 2, as its power.
		var shot = Assert.Single(Shots());
		Assert.Equal(player.GetInstanceID().ToString(), shot.name);
		Assert.Equal(2, Get<shot_hithantei>(shot).shotpower);
		// After 31 frames the shot has flown straight ahead to between z 1.7 and 2, and ten frames
		// later it has removed itself.
		Host.Frames(30);
		Assert.InRange(shot.transform.position.z, 1.7f, 2f);
		Assert.Equal(0, shot.transform.position.x, 3);
		Assert.True(shot);
		Host.Frames(10);
		Assert.False(shot);

		// Each pair is power level and the number of shots one press fires: 0 gives none, 3 gives
		// 3, 4 gives 6 and 5 gives 14. Waiting for every shot to vanish keeps one volley's count
		// from mixing with the next.
		foreach (var (power, count) in new[] { (0, 0), (3, 3), (4, 6), (5, 14) })
		{
			stats.nowpower = power;
			Host.Press("z");
			Host.Frames(1);
			Assert.Equal(count, Shots().Length);
			Assert.True(Host.RunUntil(() => Shots().Length == 0, 200));
		}
		Assert.Equal(new[] { -0.3f, 0, 0.3f }, new[] { gun.shotpoint1, gun.shotpoint, gun.shotpoint11 }.Select(p => p.transform.position.x));

		// The item sits at x 0.5, inside the player's collider, so it is picked up within the two
		// frames that follow.
		var item = Make("power", "Untagged", 0.5f);
		item.Add<Collider>().isTrigger = true;
		item.Add<item_isdestroy>();
		Make("rule").Add<player_powerup>();
		stats.nowpower = 4;
		Host.Frames(2);
		// Power 4 rises to 5 and atk becomes 6; the item is destroyed and a powerup effect is
		// cloned.
		Assert.Equal((5, 6f), (stats.nowpower, stats.atk));
		Assert.False(item);
		Assert.NotNull(GameObject.Find("powerup(Clone)"));
		// A power above the top is brought back to 5 within one frame.
		stats.nowpower = 9;
		Host.Frames(1);
		Assert.Equal(5, stats.nowpower);
	}

	[Fact]
	public void J8_a_switched_on_generator_spawns_its_wave_after_the_delay_and_refills_when_looping()
	{
		// The player stands far back at z -30 while the generator sits at x 5 under the floor that
		// switches it.
		var player = Make("usuba", "player", 0, 0, -30);
		var enemy = Prefab("oni");
		enemy.tag = "enemy";
		enemy.Add<move_pattern>().target = player;
		var floor = Make("floor").Add<floorkanriscript>();
		var point = Make("enemy_generator", "Untagged", 5);
		point.transform.parent = floor.transform;
		var generator = point.Add<enemy_generater>();
		(generator.enemy1_prefab, generator.maxnum, generator.hassei_speed, generator.delay) = (enemy, 2, 1, 1);
		(generator.posiy, generator.movespeed, generator.tag_name, generator.loop) = (2, 7, "oni_a", 1);
		Host.Frames(1);
		floor.enemy_generate_on();
		// With delay 1 nothing appears during the first 59 frames after switching on, and the
		// first enemy has appeared two frames later.
		Host.Frames(59);
		Assert.Empty(GameObject.FindGameObjectsWithTag("enemy"));
		Host.Frames(2);
		var first = Assert.Single(GameObject.FindGameObjectsWithTag("enemy"));
		// The spawn takes tag_name as its name and movespeed as its speed, and sits at the
		// generator's x and z with y set to posiy.
		Assert.Equal(("oni_a", 7f), (first.name, Get<move_pattern>(first).speed));
		Assert.Equal(new Vector3(5, 2, 0), first.transform.position);
		// hassei_speed 1 spaces the second spawn the same 61 frames after the first; maxnum 2 then
		// holds the count for 600 frames.
		Host.Frames(60);
		Assert.Single(GameObject.FindGameObjectsWithTag("enemy"));
		Host.Frames(1);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("enemy").Length);
		Host.Frames(600);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("enemy").Length);
		// Because loop is set, the generator spawns again within 200 frames, reaching three
		// enemies; once switched off it adds none for 300 frames.
		Assert.True(Host.RunUntil(() => GameObject.FindGameObjectsWithTag("enemy").Length == 3, 200));
		floor.enemy_generate_off();
		Host.Frames(300);
		Assert.Equal(3, GameObject.FindGameObjectsWithTag("enemy").Length);
	}

	[Fact]
	public void Move_patterns_chase_within_distance_wander_beyond_it_and_sway_around_the_start()
	{
		var player = Make("usuba", "player");
		var chaser = Make("oni", "enemy", 0, 0, 3).Add<move_pattern>();
		(chaser.target, chaser.pattern) = (player, 3);
		var swayer = Make("fly", "enemy", 10, 1, 0).Add<move_pattern>();
		(swayer.target, swayer.pattern) = (player, 1);
		var backer = Make("bat", "enemy", 20, 0, 0).Add<move_pattern>();
		backer.transform.eulerAngles = new Vector3(0, 90, 0);
		(backer.target, backer.pattern) = (player, 10);
		var launcher = Make("kumo", "enemy", 0, 0, -5).Add<move_pattern>();
		launcher.gameObject.Add<Rigidbody>();
		(launcher.target, launcher.pattern) = (player, 16);
		// Both extremes start at the swayer's start x of 10, so the recorded range shows how far
		// it sways either way.
		float low = 10, high = 10;
		for (int i = 0; i < 120; i++)
		{
			Host.Frames(1);
			low = System.Math.Min(low, swayer.transform.position.x);
			high = System.Math.Max(high, swayer.transform.position.x);
		}
		// Pattern 1 sways x by roughly 0.1 to 0.16 on each side of the start over 120 frames.
		Assert.InRange(low, 9.84f, 9.9f);
		Assert.InRange(high, 10.1f, 10.16f);
		// Facing yaw 90, pattern 10 has moved 6 units along -x, from 20 to 14, with z unchanged.
		Assert.Equal(14, backer.transform.position.x, 3);
		Assert.Equal(0, backer.transform.position.z, 3);
		launcher.one_shot_target();
		// The launcher at z -5 is flung toward the player at the origin with velocity 150 along
		// +z.
		Assert.Equal(new Vector3(0, 0, 150), launcher.rigidbody.velocity);
		// Pattern 3 closes on a nearby player; moving the player to z 50 switches it to 4, and
		// bringing the player back restores 3.
		Assert.True(chaser.transform.position.z < 1);
		Assert.Equal(3, chaser.pattern);
		player.transform.position = new Vector3(0, 0, 50);
		Host.Frames(1);
		Assert.Equal(4, chaser.pattern);
		player.transform.position = chaser.transform.position;
		Host.Frames(1);
		Assert.Equal(3, chaser.pattern);
	}

	[Fact]
	public void An_enemy_fires_on_its_interval_hurts_on_contact_and_on_dying_drops_scores_and_clears_its_own_shots()
	{
		var main = MakeMain();
		main.Add<sound_kanri>();
		var player = MakeFighter();
		var enemy = Make("oni", "enemy", 0, 0, 20);
		enemy.Add<Collider>();
		var stats = enemy.Add<status>();
		(stats.hp, stats.atk, stats.score, stats.drop_item1) = (5, 10, 300, Prefab("item"));
		var gun = enemy.Add<au>();
		(gun.isplayer, gun.interval, gun.shot1_prefab, gun.shotpoint, gun.shot_speed, gun.shot_remove_distance) = (false, 1, ShotPrefab(), enemy, 3, 2);
		enemy.Add<hit_enemy>();
		enemy.Add<enemydeath_cheak>();
		// A shot whose name matches no enemy's instance id, so the enemy's death must leave it
		// alone.
		var foreign = Make("12345", "enemyshots", 0, 0, 40);
		Host.Frames(1);
		// The first frame already shows the enemy's own shot beside the foreign one; after 50
		// frames the own shot has gone, and 20 frames later the next has been fired.
		Assert.Equal(2, Shots("enemyshots").Length);
		Host.Frames(50);
		Assert.Equal(foreign, Assert.Single(Shots("enemyshots")));
		Assert.Equal(new Vector3(0, 0, 40), foreign.transform.position);
		Host.Frames(20);
		Assert.Equal(2, Shots("enemyshots").Length);

		// Touching the player with atk 10 drops the player's bar to 90 and plays the damage
		// animation.
		enemy.transform.position = new Vector3(0, 0, 0.5f);
		Host.Frames(1);
		Assert.Equal(90, Get<hpbaraccess>(player).hp_current);
		Assert.True(Get<Animation>(player).IsPlaying("damage"));
		enemy.transform.position = new Vector3(0, 0, 20);
		Host.Frames(1);

		// An hp of 0.5 already counts as dead: the enemy is destroyed, its score of 300 is added,
		// the item drops at its position, a destroy effect is cloned, its own shots go and the
		// boom clip is set on main.
		stats.hp = 0.5f;
		Host.Frames(1);
		Assert.False(enemy);
		Assert.Equal(300, @global.score);
		Assert.Equal(new Vector3(0, 0, 20), GameObject.Find("item(Clone)").transform.position);
		Assert.NotNull(GameObject.Find("destroy(Clone)"));
		Assert.Equal(foreign, Assert.Single(Shots("enemyshots")));
		Assert.Equal("tm2_bom001", Get<AudioSource>(main).clip.name);

		// An enemy with only a drop_score_item drops that instead.
		var poor = Make("oni2", "enemy").Add<status>();
		(poor.hp, poor.drop_score_item) = (0, Prefab("coin"));
		poor.gameObject.Add<enemydeath_cheak>();
		Host.Frames(1);
		Assert.NotNull(GameObject.Find("coin(Clone)"));
	}

	[Fact]
	public void An_hp_bar_is_sized_from_hp_over_mhp_clamped_and_follows_its_target_on_screen()
	{
		var camera = Make("Main Camera", "Untagged", 0, 0, -10);
		camera.Add<Camera>();
		var target = Make("oni", "enemy", 0, 0, 0).Add<status>();
		(target.hp, target.mhp) = (5, 10);
		// With autoposition set, the bar follows the target on screen; the target sits straight
		// ahead of the camera, so the inset starts at 512,384.
		var bar = Make("bar").Add<hpbarkanri_ori>();
		bar.target = target.gameObject;
		bar.autoposition = 1;
		var image = bar.gameObject.Add<GUITexture>();
		Host.Frames(1);
		// Width is 500 times hp over mhp: 5 of 10 gives 250, 50 of 10 is capped at 500, and -3 is
		// clamped to 0. Setting harf halves the height from 10 to 5.
		Assert.Equal(new Rect(512, 384, 250, 10), image.pixelInset);
		target.hp = 50;
		Host.Frames(1);
		Assert.Equal(500, image.pixelInset.width);
		(target.hp, bar.harf) = (-3, 1);
		Host.Frames(1);
		Assert.Equal((0f, 5f), (image.pixelInset.width, image.pixelInset.height));
	}
}
