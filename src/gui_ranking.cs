/*
 * Shows a ten-row score table read from php.getname and php.getscore, which php.get_server_ranking
 * fills from the server response, plus a button that loads the title scene. Every OnGUI pass
 * converts entries 0 to 9 to strings and lays them out at fixed pixel positions. Only the column
 * offsets depend on xposi, which defaults to 50.
 */
using System;
using UnityEngine;

[Serializable]
public class gui_ranking : MonoBehaviour
{
	public GUIStyle style;

	/// <summary>
	/// Left offset for the three columns: the rank label sits at xposi + 50, the name at xposi +
	/// 130 and the score at xposi + 290, so the default of 50 puts them at 100, 180 and 340.
	/// </summary>
	public int xposi;

	public gui_ranking()
	{
		xposi = 50;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		// The array entries are untyped objects, so Coerce turns each one into a string for
		// GUI.Label; index 0 holds the first line of the response.
		string text = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(php.getname[0], typeof(string));
		string text2 = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(php.getscore[0], typeof(string));
		// This button sits at a fixed x of 400 and does not use xposi, so moving the columns
		// leaves it in place.
		if (GUI.Button(new Rect(400, 600, 120, 50), "タイトルへ戻る"))
		{
			Application.LoadLevel("title");
		}
		// Rows start at y 90 and step down 50 pixels per rank, so rank n sits at 90 + 50 × (n -
		// 1); rank 10 lands at 540, above the button at 600.
		GUI.Box(new Rect(110, 50, 800, 600), "スコアランキング");
		GUI.Label(new Rect(xposi + 50, 90, 300, 300), "1位", style);
		GUI.Label(new Rect(xposi + 130, 90, 300, 300), text, style);
		GUI.Label(new Rect(xposi + 290, 90, 300, 300), text2, style);
		// text and text2 are reused for every row and reloaded from the next index before that
		// row's three labels are drawn.
		text = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(php.getname[1], typeof(string));
		text2 = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(php.getscore[1], typeof(string));
		GUI.Label(new Rect(xposi + 50, 140, 300, 300), "2位", style);
		GUI.Label(new Rect(xposi + 130, 140, 300, 300), text, style);
		GUI.Label(new Rect(xposi + 290, 140, 300, 300), text2, style);
		text = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(php.getname[2], typeof(string));
		text2 = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(php.getscore[2], typeof(string));
		GUI.Label(new Rect(xposi + 50, 190, 300, 300), "3位", style);
		GUI.Label(new Rect(xposi + 130, 190, 300, 300), text, style);
		GUI.Label(new Rect(xposi + 290, 190, 300, 300), text2, style);
		text = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(php.getname[3], typeof(string));
		text2 = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(php.getscore[3], typeof(string));
		GUI.Label(new Rect(xposi + 50, 240, 300, 300), "4位", style);
		GUI.Label(new Rect(xposi + 130, 240, 300, 300), text, style);
		GUI.Label(new Rect(xposi + 290, 240, 300, 300), text2, style);
		text = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(php.getname[4], typeof(string));
		text2 = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(php.getscore[4], typeof(string));
		GUI.Label(new Rect(xposi + 50, 290, 300, 300), "5位", style);
		GUI.Label(new Rect(xposi + 130, 290, 300, 300), text, style);
		GUI.Label(new Rect(xposi + 290, 290, 300, 300), text2, style);
		text = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(php.getname[5], typeof(string));
		text2 = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(php.getscore[5], typeof(string));
		GUI.Label(new Rect(xposi + 50, 340, 300, 300), "6位", style);
		GUI.Label(new Rect(xposi + 130, 340, 300, 300), text, style);
		GUI.Label(new Rect(xposi + 290, 340, 300, 300), text2, style);
		text = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(php.getname[6], typeof(string));
		text2 = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(php.getscore[6], typeof(string));
		GUI.Label(new Rect(xposi + 50, 390, 300, 300), "7位", style);
		GUI.Label(new Rect(xposi + 130, 390, 300, 300), text, style);
		GUI.Label(new Rect(xposi + 290, 390, 300, 300), text2, style);
		text = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(php.getname[7], typeof(string));
		text2 = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(php.getscore[7], typeof(string));
		GUI.Label(new Rect(xposi + 50, 440, 300, 300), "8位", style);
		GUI.Label(new Rect(xposi + 130, 440, 300, 300), text, style);
		GUI.Label(new Rect(xposi + 290, 440, 300, 300), text2, style);
		text = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(php.getname[8], typeof(string));
		text2 = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(php.getscore[8], typeof(string));
		GUI.Label(new Rect(xposi + 50, 490, 300, 300), "9位", style);
		GUI.Label(new Rect(xposi + 130, 490, 300, 300), text, style);
		GUI.Label(new Rect(xposi + 290, 490, 300, 300), text2, style);
		text = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(php.getname[9], typeof(string));
		text2 = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(php.getscore[9], typeof(string));
		GUI.Label(new Rect(xposi + 50, 540, 300, 300), "10位", style);
		GUI.Label(new Rect(xposi + 130, 540, 300, 300), text, style);
		GUI.Label(new Rect(xposi + 290, 540, 300, 300), text2, style);
	}

	public virtual void Main()
	{
		// Sets the shared label style to font size 18 with white text.
		style.fontSize = 18;
		style.normal.textColor = new Color(255, 255, 255);
	}
}
