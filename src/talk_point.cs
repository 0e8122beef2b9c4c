/*
 * Acts as a trigger zone for the player. Entering starts dialogue 1. Leaving enables movement,
 * shooting and the hp bar display on the named character objects, then destroys the zone.
 */
using System;
using UnityEngine;

[Serializable]
public class talk_point : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider hit)
	{
		if (hit.tag == "player")
		{
			StartCoroutine_Auto(((message_scene)GameObject.Find("message_text").GetComponent(typeof(message_scene))).setmessage(1));
		}
	}

	public virtual void OnTriggerExit(Collider hit)
	{
		if (hit.tag == "player")
		{
			((sayaka_moveanime)GameObject.Find("sayaka").GetComponent(typeof(sayaka_moveanime))).enabled = true;
			((au)GameObject.Find("sayaka").GetComponent(typeof(au))).enabled = true;
			GameObject.Find("hpbar_sayaka").guiTexture.enabled = true;
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
