global using StandIn;
global using UnityEngine;
global using Xunit;
using System.Linq;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts with an empty scene and the scripts' static state cleared, and ends
/// with no exception logged by a script.</summary>
public abstract class SceneTest : System.IDisposable
{
	protected SceneTest(string level = "")
	{
		Host.Reset(level);
		@global.score = 0;
		@global.gameover = 0;
		@global.talking = 0;
		php.getname = new UnityScript.Lang.Array();
		php.getscore = new UnityScript.Lang.Array();
		message_scene.mes = new UnityScript.Lang.Array();
	}

	public virtual void Dispose() => Assert.DoesNotContain(Host.Log, line => line.Contains("Exception"));

	protected static GameObject Make(string name, string tag = "Untagged", float x = 0, float y = 0, float z = 0)
	{
		var made = new GameObject(name) { tag = tag };
		made.transform.position = new Vector3(x, y, z);
		return made;
	}

	/// <summary>The title level: "main" with gui_title on screen, a disabled gui_ranking and php.</summary>
	protected static GameObject BuildTitle()
	{
		var main = Make("main");
		var title = main.Add<gui_title>();
		(title.xposi, title.yposi, title.xsize, title.ysize) = (280, 200, 470, 320);
		main.Add<gui_ranking>().enabled = false;
		main.Add<php>();
		return main;
	}

	protected static T Get<T>(GameObject holder) where T : Component => (T)holder.GetComponent(typeof(T));

	/// <summary>The player "usuba" with HP bar and game over, and disabled gameovergui, php and gui_inputscore2.</summary>
	protected static GameObject MakeFighter()
	{
		var player = Make("usuba", "player");
		player.Add<status>();
		player.Add<Animation>();
		player.Add<CharacterController>();
		player.Add<playermove_anime>();
		player.Add<hpbaraccess>();
		player.Add<hpbar>();
		player.Add<gameovercheak>();
		player.Add<gameover>();
		player.Add<gameovergui>().enabled = false;
		player.Add<php>().enabled = false;
		player.Add<gui_inputscore2>().enabled = false;
		return player;
	}

	/// <summary>The message window, portrait, name and text, with message_scene on message_text.</summary>
	protected static message_scene MakeMessages()
	{
		Make("message_window").Add<GUITexture>();
		Make("message_img").Add<GUITexture>();
		Make("message_name").Add<GUIText>();
		var text = Make("message_text");
		text.Add<GUIText>();
		return text.Add<message_scene>();
	}

	protected static string Shown() =>
		Get<GUIText>(GameObject.Find("message_name")).text + "|" + Get<GUIText>(GameObject.Find("message_text")).text
		+ "|" + Get<GUITexture>(GameObject.Find("message_img")).texture?.name;

	protected static void Fire1(int times = 1)
	{
		for (int i = 0; i < times; i++)
		{
			Host.Press("Fire1");
			Host.Frames(1);
		}
	}

	protected static GameObject ShotPrefab()
	{
		var shot = Prefab("tama");
		shot.Add<Collider>().isTrigger = true;
		shot.Add<shot_hithantei>();
		return shot;
	}

	protected static GameObject Prefab(string name) => Host.Prefab(new GameObject(name));

	/// <summary>"main" with effect_pattern, whose effects are named damage1, damage2, destroy, success and powerup.</summary>
	protected static GameObject MakeMain()
	{
		var main = Make("main");
		var effects = main.Add<effect_pattern>();
		effects.damageeffect1_prefab = Prefab("damage1");
		effects.damageeffect2_prefab = Prefab("damage2");
		effects.destroy_effect_prefab1 = Prefab("destroy");
		effects.success_effect_prefab1 = Prefab("success");
		effects.powerup_effect_prefab = Prefab("powerup");
		return main;
	}

	protected static int Count(string name) => GameObject.FindGameObjectsWithTag("Untagged").Count(g => g.name == name);
}
