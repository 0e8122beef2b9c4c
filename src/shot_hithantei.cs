using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;

/// <summary>
/// Hit check for a single shot, chosen by the shot's own tag.
/// </summary>
[Serializable]
public class shot_hithantei : MonoBehaviour
{
	public string shots_tag_name = "playershots";

	public float shotpower;

	public GameObject hit_effect_pat1;

	public virtual void Start()
	{
		((Component)this).gameObject.collider.isTrigger = true;
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider hit)
	{
		// A player shot is destroyed by anything except other player shots, the player, or objects
		// tagged "ignore".
		if (((Component)this).gameObject.tag == "playershots" && ((Component)hit).gameObject.tag != ((Component)this).gameObject.tag && ((Component)hit).gameObject.tag != "player" && ((Component)hit).gameObject.tag != "ignore")
		{
			UnityEngine.Object.Destroy(((Component)this).gameObject);
		}
		if (((Component)this).gameObject.tag == "enemyshots" && ((Component)hit).gameObject.tag != ((Component)this).gameObject.tag && ((Component)hit).gameObject.tag != "enemy" && ((Component)hit).gameObject.tag != "ignore")
		{
			UnityEngine.Object.Destroy(((Component)this).gameObject);
		}
		if (((Component)this).gameObject.tag == "playershots" && ((Component)hit).gameObject.tag == "enemy")
		{
			UnityEngine.Object.Instantiate(hit_effect_pat1, ((Component)hit).gameObject.transform.position, ((Component)hit).gameObject.transform.rotation);
			((status)((Component)hit).gameObject.GetComponent(typeof(status))).hp = ((status)((Component)hit).gameObject.GetComponent(typeof(status))).hp - shotpower;
			UnityEngine.Object.Destroy(((Component)this).gameObject);
		}
		if (((Component)this).gameObject.tag == "enemyshots" && ((Component)hit).gameObject.tag == "player")
		{
			UnityEngine.Object.Instantiate(hit_effect_pat1, ((Component)hit).gameObject.transform.position, ((Component)hit).gameObject.transform.rotation);
			((playermove_anime)((Component)hit).gameObject.GetComponent(typeof(playermove_anime))).damage();
			MonoBehaviour.print((object)((Component)hit).gameObject);
			MonoBehaviour.print((object)((UnityEngine.Object)((Component)this).gameObject).name);
			MonoBehaviour.print(RuntimeServices.op_Addition("shotatk", (object)((status)((Component)hit).gameObject.GetComponent(typeof(status))).shot_atk));
			// The player takes damage through the HP bar, so the player needs hpbaraccess,
			// playermove_anime and status components.
			float x = ((hpbaraccess)((Component)hit).gameObject.GetComponent(typeof(hpbaraccess))).hp_current - shotpower;
			((hpbaraccess)((Component)hit).gameObject.GetComponent(typeof(hpbaraccess))).Change((object)x);
			UnityEngine.Object.Destroy(((Component)this).gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
