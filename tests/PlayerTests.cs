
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
		Assert.InRange(player.transform.eulerAngles.y, 89.9f, 90.1f);
		Assert.InRange(player.transform.position.x, 0.39f, 0.41f);
		Host.Frames(30);
		Assert.InRange(player.transform.position.x, 0.9f, 1f);
		Host.Axis("Horizontal", 0);
		Host.Frames(1);
		Assert.True(animation.IsPlaying("idle"));
		Assert.False(blade.enabled);

		var enemy = Make("oni", "enemy", weapon.transform.position.x, 0, weapon.transform.position.z);
		enemy.Add<Collider>();
		var hp = enemy.Add<status>();
		hp.hp = 10;
		var body = enemy.Add<Rigidbody>();
		Host.Press("z");
		Host.Frames(2);
		Assert.True(animation.IsPlaying("atk3"));
		Assert.True(voice.isPlaying);
		Assert.Equal(7, hp.hp);
		Assert.True(body.velocity.z < -3);
		Assert.True(swish.isPlaying);
		Assert.NotNull(GameObject.Find("damage1(Clone)"));

		Host.Press("z");
		Host.Frames(1);
		Assert.False(animation.IsPlaying("atk2"));
		Host.Frames(13);
		Host.Press("z");
		Host.Frames(1);
		Assert.True(animation.IsPlaying("atk2"));
		Assert.True(blade.enabled);
		Host.Frames(45);
		Assert.False(blade.enabled);

		move.damage();
		Assert.True(animation.IsPlaying("damage"));
		Host.Frames(1);
		Assert.NotNull(GameObject.Find("damage2(Clone)"));
	}
}
