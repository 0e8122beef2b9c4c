/*
 * Talks to the ranking server at url. Start fetches the ranking into the static getscore and
 * getname arrays that gui_ranking reads, and post sends inputname with the current @global.score
 * as a form.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class php : MonoBehaviour
{
	public string url;

	[NonSerialized]
	public static string inputname;

	public php()
	{
	}

	[NonSerialized]
	public static UnityScript.Lang.Array getname = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array getscore = new UnityScript.Lang.Array();

	public virtual void Start()
	{
		StartCoroutine(get_server_ranking());
	}

	public virtual void Update()
	{
	}

	public virtual IEnumerator post()
	{
		int score = @global.score;
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddField("name", inputname);
		wwwForm.AddField("score", score);
		WWW gettext = new WWW(url, wwwForm);
		yield return gettext;
		print("送信が完了しました");
	}

	public virtual IEnumerator get_server_ranking()
	{
		WWW www = new WWW(url);
		yield return www;
		string data = www.text;
		// Splits the response into lines and skips the last piece, the part after the final
		// newline. Each line is split on commas, with field 0 stored as the score and field 1 as
		// the name, so "1200,abc" puts 1200 in getscore[i] and abc in getname[i].
		string[] words = data.Split("\n"[0]);
		UnityScript.Lang.Array tmp = new UnityScript.Lang.Array();
		int i = 0;
		for (; i < words.Length - 1; getscore[i] = tmp[0], getname[i] = tmp[1], i++)
		{
			tmp = (UnityScript.Lang.Array)(System.Array)words[i].Split(","[0]);
		}
	}

	public virtual void Main()
	{
		url = "http://scores.example/game/ranking.php";
	}
}
