/*
 * Draws the two game-over buttons once gameovercheak enables this component. Continue undoes the
 * game-over state and resumes play at a score cost. The other button hands off to php and
 * gui_inputscore2 for score entry.
 */
using System;
using UnityEngine;

[Serializable]
public class gameovergui : MonoBehaviour
{
	public int xposi;

	public int yposi;

	public int xsize;

	public int ysize;

	public GUIStyle style;

	public gameovergui()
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
		if (GUI.Button(new Rect(xposi + 20, yposi + 20, 430, 80), "コンティニュー\n(スコア消耗)"))
		{
			// Takes 20% off the score, truncated toward zero: 1000 becomes 800, and 7 becomes 5 (7
			// - 1.4 = 5.6).
			@global.score = (int)(@global.score - @global.score * 0.2f);
			((hpbaraccess)base.gameObject.GetComponent(typeof(hpbaraccess))).Change(100);
			((gameovercheak)base.gameObject.GetComponent(typeof(gameovercheak))).is_gameover = false;
			// Clearing is_gameover on the line above lets gameovercheak fire again the next time
			// hp_current reads 0.
			@global.gameover = 0;
			((playermove_anime)base.gameObject.GetComponent(typeof(playermove_anime))).enabled = true;
			((gameovergui)base.gameObject.GetComponent(typeof(gameovergui))).enabled = false;
	animation.Stop("down");
		animation.Play("walk");
		}
		// Enabling php runs its Start the first time it is enabled, which fetches the ranking;
		// gui_inputscore2 then shows the name entry.
		if (GUI.Button(new Rect(xposi + 20, yposi + 160, 430, 80), "やめる"))
		{
			((gameovergui)base.gameObject.GetComponent(typeof(gameovergui))).enabled = false;
			((php)base.gameObject.GetComponent(typeof(php))).enabled = true;
			((gui_inputscore2)base.gameObject.GetComponent(typeof(gui_inputscore2))).enabled = true;
		}
	}

	public virtual void Main()
	{
		style.fontSize = 18;
		style.normal.textColor = new Color(255, 255, 255);
	}
}
