/*
 * Handles a shot's collisions through its collider, which Start turns into a trigger. A player
 * shot is removed on touching anything except other player shots, the player or objects tagged
 * ignore. When it hits an enemy, it spawns an effect and subtracts shotpower from that enemy's
 * status hp. Enemy shots behave the same way in reverse and lower the player's hp bar.
 */
using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class shot_hithantei : MonoBehaviour
{
	public string shots_tag_name = "playershots";

	public float shotpower;

	public GameObject hit_effect_pat1;

	public virtual void Start()
	{
		gameObject.collider.isTrigger = true;
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider hit)
	{
		if (gameObject.tag == "playershots" && hit.gameObject.tag != gameObject.tag && hit.gameObject.tag != "player" && hit.gameObject.tag != "ignore")
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		if (gameObject.tag == "enemyshots" && hit.gameObject.tag != gameObject.tag && hit.gameObject.tag != "enemy" && hit.gameObject.tag != "ignore")
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		// An enemy hit also matches the first branch; Destroy is deferred to the end of the frame,
		// so this branch still runs.
		if (gameObject.tag == "playershots" && hit.gameObject.tag == "enemy")
		{
			UnityEngine.Object.Instantiate(hit_effect_pat1, hit.gameObject.transform.position, hit.gameObject.transform.rotation);
			((status)hit.gameObject.GetComponent(typeof(status))).hp = ((status)hit.gameObject.GetComponent(typeof(status))).hp - shotpower;
			UnityEngine.Object.Destroy(gameObject);
		}
		if (gameObject.tag == "enemyshots" && hit.gameObject.tag == "player")
		{
			UnityEngine.Object.Instantiate(hit_effect_pat1, hit.gameObject.transform.position, hit.gameObject.transform.rotation);
			((playermove_anime)hit.gameObject.GetComponent(typeof(playermove_anime))).damage();
			print(hit.gameObject);
			print(gameObject.name);
			print(RuntimeServices.op_Addition("shotatk", ((status)hit.gameObject.GetComponent(typeof(status))).shot_atk));
			((hpbaraccess)hit.gameObject.GetComponent(typeof(hpbaraccess))).Change(((hpbaraccess)hit.gameObject.GetComponent(typeof(hpbaraccess))).hp_current - shotpower);
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
