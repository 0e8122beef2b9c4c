/*
 * Title menu drawn inside a box at xposi, yposi. The first button loads the scene "ama5", the
 * second swaps this component for gui_ranking on the object named "main", and the third quits the
 * application.
 */
using System;
using UnityEngine;

[Serializable]
public class gui_title : MonoBehaviour
{
	public int xposi;

	public int yposi;

	public int xsize;

	public int ysize;

	public GUIStyle style;

	public gui_title()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		GUI.Box(new Rect(xposi, yposi, xsize, ysize), string.Empty);
		// The buttons are 430 by 80 and placed 100 pixels apart, at yposi + 20, + 120 and + 220.
		if (GUI.Button(new Rect(xposi + 20, yposi + 20, 430, 80), "ゲームを始める"))
		{
			Application.LoadLevel("ama5");
		}
		if (GUI.Button(new Rect(xposi + 20, yposi + 120, 430, 80), "ランキングを見る"))
		{
			((gui_title)GameObject.Find("main").GetComponent(typeof(gui_title))).enabled = false;
			((gui_ranking)GameObject.Find("main").GetComponent(typeof(gui_ranking))).enabled = true;
		}
		if (GUI.Button(new Rect(xposi + 20, yposi + 220, 430, 80), "ゲームを終了する"))
		{
			Application.Quit();
		}
	}

	public virtual void Main()
	{
		style.fontSize = 18;
		style.normal.textColor = new Color(255, 255, 255);
	}
}
