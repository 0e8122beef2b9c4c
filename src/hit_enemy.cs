/*
 * When this enemy collides with an object tagged "player", it plays the player's damage reaction
 * and passes hp_current minus this enemy's status.atk to hpbaraccess.Change; for example,
 * hp_current 100 and atk 15 passes 85.
 */
using System;
using UnityEngine;

[Serializable]
public class hit_enemy : MonoBehaviour
{
	public hit_enemy()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnCollisionEnter(Collision hit)
	{
		if (hit.gameObject.tag == "player")
		{
			((playermove_anime)hit.gameObject.GetComponent(typeof(playermove_anime))).damage();
			((hpbaraccess)hit.gameObject.GetComponent(typeof(hpbaraccess))).Change(((hpbaraccess)hit.gameObject.GetComponent(typeof(hpbaraccess))).hp_current - ((status)base.gameObject.GetComponent(typeof(status))).atk);
		}
	}

	public virtual void Main()
	{
	}
}
