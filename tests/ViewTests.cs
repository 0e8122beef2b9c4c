public class ViewTests : SceneTest
{
	/// <summary>
	/// Passes when the two points are closer than within, 0.05 by default.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual, float within = 0.05f) =>
		Assert.True(Vector3.Distance(expected, actual) < within, $"{actual} is not near {expected}");

	[Fact]
	public void J13_the_camera_follows_cycles_its_patterns_and_a_zone_holds_pattern_1()
	{
		var player = Make("usuba", "player", 3, 0, 7);
		player.Add<Collider>();
		var camera = Make("Main Camera");
		var follow = camera.Add<cameramove>();
		follow.target = player;
		camera.Add<cameragui>();
		Host.Frames(120);
		// With the player at (3, 0, 7) the camera settles at an offset of (0, 4.8, -2.5) and faces
		// the player.
		Near(new Vector3(3, 4.8f, 4.5f), camera.transform.position);
		Near((player.transform.position - camera.transform.position).normalized, camera.transform.forward, 0.01f);

		// Each click advances the pattern by one, and after 5 it wraps to 0.
		foreach (var pattern in new[] { 2, 3, 4, 5, 0 })
		{
			Assert.True(Host.Click("カメラ"));
			Host.Frames(1);
			Assert.Equal(pattern, follow.pattern);
		}

		var zone = Make("zone", "Untagged", 3, 0, 20);
		zone.Add<Collider>().isTrigger = true;
		zone.Add<camerahit>();
		// Entering the trigger zone sets pattern 1, and leaving it sets 0.
		player.transform.position = new Vector3(3, 0, 20);
		Host.Frames(1);
		Assert.Equal(1, follow.pattern);
		player.transform.position = new Vector3(3, 0, 7);
		Host.Frames(1);
		Assert.Equal(0, follow.pattern);
	}

	/// <summary>
	/// Each row gives a pattern and the offset the camera settles at from the target at (2, 1, 3);
	/// pattern 1 settles at (2, 1, -1.8), and pattern 10 uses x_plus, y_plus and z_plus with x_rot
	/// as its pitch.
	/// </summary>
	[Theory]
	[InlineData(1, 0, 0, -4.8f)]
	[InlineData(2, 0, 2, -4.37f)]
	[InlineData(3, 0, 1, -3.37f)]
	[InlineData(4, 0, 0, -3.37f)]
	[InlineData(5, 0, -3, -3.37f)]
	[InlineData(10, 1, 6, -8)]
	public void Each_camera_pattern_settles_at_its_own_offset(int pattern, float x, float y, float z)
	{
		var target = Make("target", "Untagged", 2, 1, 3);
		var follow = Make("Main Camera").Add<cameramove>();
		(follow.target, follow.pattern, follow.x_plus, follow.y_plus, follow.z_plus, follow.x_rot) = (target, pattern, 1, 6, -8, 30);
		Host.Frames(180);
		Near(target.transform.position + new Vector3(x, y, z), follow.transform.position);
		if (pattern == 10) Assert.Equal(30, follow.transform.eulerAngles.x, 2);
	}

	[Fact]
	public void J14_the_score_is_zeroed_shown_and_a_score_item_flies_to_its_image()
	{
		// init zeroes the score of 50 on the first frame and copies nowstage 4 into @global.stage.
		@global.score = 50;
		Make("score").Add<GUIText>();
		var hud = Make("hud");
		hud.Add<init>();
		hud.Add<scoreplus>();
		var stage = hud.Add<@global>();
		stage.nowstage = 4;
		Host.Frames(1);
		Assert.Equal("0", GameObject.Find("score").guiText.text);
		Assert.Equal(4, @global.stage);
		@global.score = 120;
		Host.Frames(1);
		Assert.Equal("120", GameObject.Find("score").guiText.text);

		var image = Make("scoreimg", "Untagged", 4, 5, 10);
		image.Add<Collider>();
		var item = Make("coin");
		item.Add<Collider>().isTrigger = true;
		item.Add<scoreitemmove>();
		// The item has up to 120 frames to come within 1 unit of the image, still exists 11 frames
		// later and is gone 2 frames after that.
		Assert.True(Host.RunUntil(() => Vector3.Distance(item.transform.position, image.transform.position) < 1, 120));
		Host.Frames(11);
		Assert.True(item);
		Host.Frames(2);
		Assert.False(item);
	}

	[Fact]
	public void J16_effects_spawn_fade_shake_pulse_flicker_drift_and_pray()
	{
		var main = MakeMain();
		var effects = Get<effect_pattern>(main);
		var at = Make("at", "Untagged", 1, 2, 3);
		effects.damage_pat1(at);
		effects.damage_pat2(at);
		effects.destroy_pat1(at);
		effects.success_effect(at);
		effects.powerup_effect(at);
		foreach (var name in new[] { "damage1", "damage2", "destroy", "success", "powerup" })
			Near(at.transform.position, GameObject.Find(name + "(Clone)").transform.position);

		var message = Make("message").Add<GUIText>();
		message.enabled = false;
		// The text is enabled at once, its alpha is about 0.5 after 24 frames, and it is disabled
		// on frame 169, just after 24 + 120 + 24 frames.
		effects.StartCoroutine(effects.fadeinout_text(message.gameObject));
		Assert.True(message.enabled);
		Host.Frames(24);
		Assert.InRange(message.color.a, 0.4f, 0.6f);
		Host.Frames(120);
		Assert.InRange(message.color.a, 0.2f, 0.9f);
		Host.Frames(24);
		Assert.True(message.enabled);
		Host.Frames(1);
		Assert.False(message.enabled);

		var camera = Make("Main Camera", "Untagged", 0, 1, -5);
		// The camera moves less than 1.3 from its start while shaking and is back at exactly (0,
		// 1, -5) after 35 frames.
		effects.shakecamera();
		Host.Frames(5);
		Assert.NotEqual(new Vector3(0, 1, -5), camera.transform.position);
		Near(new Vector3(0, 1, -5), camera.transform.position, 1.3f);
		Host.Frames(30);
		Assert.Equal(new Vector3(0, 1, -5), camera.transform.position);

		var world = Make("world");
		world.Add<haloscale>();
		var flicker = world.Add<randumlightnoise>();
		var cloud = Make("cloud").Add<kumomove>();
		var kagerou = Make("kagerou").Add<Animation>();
		kagerou.gameObject.Add<kageanime>();
		var intensities = new System.Collections.Generic.HashSet<float>();
		for (int i = 0; i < 60; i++)
		{
			Host.Frames(1);
			Assert.InRange(RenderSettings.haloStrength, 0.4f, 0.6f);
			Assert.InRange(flicker.light.intensity, 0.6f, 1.4f);
			intensities.Add(flicker.light.intensity);
		}
		// More than 30 distinct intensities over 60 frames show the light changes on most frames.
		Assert.True(intensities.Count > 30);
		// The cloud reaches x 30 over the 60 frames since it was made.
		Assert.Equal(30, cloud.transform.position.x, 3);
		Assert.True(kagerou.IsPlaying("inori"));
		Assert.Equal(0.5f, kagerou["inori"].speed);
	}
}
