/*
 * Name entry shown after the player quits at game over: it sends the typed name with the current
 * score through php once, confirms the send, and offers a return to the title scene.
 */
using System;
using UnityEngine;

[Serializable]
public class gui_inputscore2 : MonoBehaviour
{
	public string stringToEdit;

	public GUIStyle style;

	public int xposi;

	public int yposi;

	public int flg;

	public gui_inputscore2()
	{
		stringToEdit = string.Empty;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		GUI.Label(new Rect(xposi, yposi - 10, 300, 300), "名前登録", style);
		// The text field caps input at 25 characters.
		stringToEdit = GUI.TextField(new Rect(xposi + 100, yposi - 20, 200, 40), stringToEdit, 25);
		// flg goes from 0 to 1 on the first send, so later clicks still draw the button but post
		// nothing, and the confirmation label stays visible.
		if (GUI.Button(new Rect(xposi + 320, yposi - 25, 120, 50), "スコア送信") && flg == 0)
		{
			php.inputname = stringToEdit;
			StartCoroutine(((php)base.gameObject.GetComponent(typeof(php))).post());
			flg = 1;
		}
		if (flg == 1)
		{
			GUI.Label(new Rect(xposi + 130, yposi + 22, 300, 300), "登録が完了しました", style);
		}
		if (GUI.Button(new Rect(370, 260, 300, 50), "タイトルへ戻る"))
		{
			Application.LoadLevel("title");
		}
	}

	public virtual void Main()
	{
		style.fontSize = 18;
		style.normal.textColor = new Color(255, 255, 255);
	}
}
