/*
 * Pickup: when an object tagged "player" enters, it plays the power-up effect from "main", raises
 * the player's status.nowpower by one, and destroys both its collider and itself.
 */
using System;
using UnityEngine;

[Serializable]
public class item_isdestroy : MonoBehaviour
{
	public item_isdestroy()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider hit)
	{
		if (hit.gameObject.tag == "player")
		{
			UnityEngine.Object.Destroy(base.gameObject.collider);
			((effect_pattern)GameObject.Find("main").GetComponent(typeof(effect_pattern))).powerup_effect(hit.gameObject);
			((status)hit.gameObject.GetComponent(typeof(status))).nowpower = ((status)hit.gameObject.GetComponent(typeof(status))).nowpower + 1;
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
