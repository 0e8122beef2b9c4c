using StandIn;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts with an empty scene and the scripts' static state cleared.</summary>
public abstract class SceneTest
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

	protected static GameObject Make(string name, string tag = "Untagged", float x = 0, float y = 0, float z = 0)
	{
		var made = new GameObject(name) { tag = tag };
		made.transform.position = new Vector3(x, y, z);
		return made;
	}
}
