/*
 * Each frame this checks the hpbaraccess on the same object. The first time hp_current equals 0,
 * it plays the down animation, disables movement, enables gameovergui and sets @global.gameover to
 * 1. is_gameover stops this from repeating until gameovergui clears it.
 */
using System;
using UnityEngine;

[Serializable]
public class gameovercheak : MonoBehaviour
{
	public bool is_gameover;

	public gameovercheak()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (!is_gameover && ((hpbaraccess)base.gameObject.GetComponent(typeof(hpbaraccess))).hp_current == 0)
		{
			is_gameover = true;
			gameover();
		}
	}

	public virtual void gameover()
	{
	// Layer 5 lets the down clip override lower-layer clips such as the movement ones, and speed
	// 0.8 plays it at 80%.
	animation["down"].layer = 5;
	animation["down"].speed = 0.8f;
	animation.Play("down");
			((playermove_anime)base.gameObject.GetComponent(typeof(playermove_anime))).enabled = false;
			((gameovergui)base.gameObject.GetComponent(typeof(gameovergui))).enabled = true;
			@global.gameover = 1;
	}

	public virtual void Main()
	{
	}
}
