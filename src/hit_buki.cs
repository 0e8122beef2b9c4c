/*
 * Weapon hitbox: its collider is on only while the object named "usuba" plays atk1, atk2 or atk3.
 * Each enemy it touches loses hp equal to the player's status.atk, is pushed back and gets a
 * damage effect.
 */
using System;
using UnityEngine;

[Serializable]
public class hit_buki : MonoBehaviour
{
	public hit_buki()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (GameObject.Find("usuba").animation.IsPlaying("atk3") || GameObject.Find("usuba").animation.IsPlaying("atk2") || GameObject.Find("usuba").animation.IsPlaying("atk1"))
		{
			base.gameObject.collider.enabled = true;
		}
		else
		{
			base.gameObject.collider.enabled = false;
		}
	}

	public virtual void OnTriggerEnter(Collider hit)
	{
		if (hit.gameObject.tag == "enemy")
		{
			audio.Play();
			((status)hit.gameObject.GetComponent(typeof(status))).hp = ((status)hit.gameObject.GetComponent(typeof(status))).hp - ((status)GameObject.FindWithTag("player").GetComponent(typeof(status))).atk;
			Vector3 back = Vector3.back;
			// Vector3.back is already unit length, so the push is a force of 230 along world -z,
			// whichever way the enemy faces.
			hit.gameObject.rigidbody.AddForce(back.normalized * 230);
			((effect_pattern)GameObject.Find("main").GetComponent(typeof(effect_pattern))).damage_pat1(hit.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
