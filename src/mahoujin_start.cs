using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class mahoujin_start : MonoBehaviour
{
		public bool is_start;
		public GameObject drop_item;
		public GameObject gobjtmp;
	
	
	public void Start () {
	}
	
	
	public void Update () {
	}
	
    public void OnCollisionEnter(Collision hit)
	{
		// Fail is only started while a mission is running; is_start and the circle's countdown
		// are cleared at once, so later enemy hits and the timer's end start nothing more.
		if (is_start == true && hit.gameObject.tag == "enemy") {
			is_start = false;
			((timer_local)gobjtmp.GetComponent(typeof(timer_local))).start = false;
			StartCoroutine(mission_fail());	
		}
	}
	
	/// <summary>
	/// gobj is cast to GameObject and its parent must hold the message objects and floorkanriscript
	/// used at the end of the mission.
	/// </summary>
	public void mission_start(object gobj)
	{
		is_start = true;
		gobjtmp = (GameObject)gobj;
	}
	
	public IEnumerator mission_success()
	{
		is_start = false;
		((effect_pattern)GameObject.Find("main").GetComponent("effect_pattern")).success_effect (gameObject);
		gobjtmp.transform.parent.transform.Find("message_success").active = true;
		iTween.FadeFrom(gobjtmp.transform.parent.transform.Find("message_success").gameObject,0,0.8f);
		// The message is faded in, held for 2 seconds, faded out over 0.8 seconds, and only then
		// is the reward given.
		yield return new WaitForSeconds(2);
		iTween.FadeTo(gobjtmp.transform.parent.transform.Find("message_success").gameObject,0,0.8f);
		yield return new WaitForSeconds(0.8f);
		// Score and the dropped item come after the message has faded, 2.8 seconds after success
		// starts.
		global.score += 10000;
		Instantiate(drop_item, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 0.5f, gameObject.transform.position.z), gameObject.transform.rotation);

		// is_start was cleared when success started, so no collision in between can start a fail.
		is_start = false;
		((kagerou_targetpointmove)gameObject.GetComponent("kagerou_targetpointmove")).mode = 1;
		((floorkanriscript)gobjtmp.transform.parent.gameObject.GetComponent("floorkanriscript")).destroy_floor();
	}
	
	public IEnumerator mission_fail()
	{
		print ("失敗");
		animation.Play("suwaridamage");
		((effect_pattern)GameObject.Find("main").GetComponent("effect_pattern")).damage_pat2(gameObject);
		gobjtmp.transform.parent.transform.Find("message_falier").active = true;
		iTween.FadeFrom(gobjtmp.transform.parent.transform.Find("message_falier").gameObject,0,0.8f);
		yield return new WaitForSeconds(2);
		iTween.FadeTo(gobjtmp.transform.parent.transform.Find("message_falier").gameObject,0,0.8f);
		yield return new WaitForSeconds(0.8f);
		// Same order as on success: the flag is cleared again, movement mode is set to 1, then the
		// floor is removed.
		is_start = false;
		((kagerou_targetpointmove)gameObject.GetComponent("kagerou_targetpointmove")).mode = 1;
		((floorkanriscript)gobjtmp.transform.parent.gameObject.GetComponent("floorkanriscript")).destroy_floor();
	}
	
	 public void Main ()
	{
	}	
}
