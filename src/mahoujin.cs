/*
 * Runs a timed event driven by this object's timer_local. When the object named "kagerou" enters,
 * the trigger turns off, kagerou's mission_start runs, the timer starts and the parent floor
 * begins generating enemies. While time remains the object widens in x and z. Once lasttime drops
 * below 0, the timer is reset to 60 and stopped, and kagerou's mission_success coroutine starts.
 */
using System;
using UnityEngine;

[Serializable]
public class mahoujin : MonoBehaviour
{
	public bool is_mahoujin;

	public mahoujin()
	{
		is_mahoujin = true;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (((timer_local)base.gameObject.GetComponent(typeof(timer_local))).lasttime > 0 && ((timer_local)base.gameObject.GetComponent(typeof(timer_local))).start && is_mahoujin)
		{
			Vector3 localScale = base.gameObject.transform.localScale;
			// Grows 0.0002 per frame, about 0.012 per second at 60 frames per second.
			localScale.x += 0.0002f;
			base.gameObject.transform.localScale = localScale;
			localScale = base.gameObject.transform.localScale;
			localScale.z += 0.0002f;
			base.gameObject.transform.localScale = localScale;
		}
		// A lasttime of exactly 0 neither grows the object nor resets the timer.
		if (((timer_local)base.gameObject.GetComponent(typeof(timer_local))).lasttime < 0)
		{
			((timer_local)base.gameObject.GetComponent(typeof(timer_local))).lasttime = 60;
			((timer_local)base.gameObject.GetComponent(typeof(timer_local))).start = false;
			StartCoroutine(((mahoujin_start)GameObject.Find("kagerou").GetComponent(typeof(mahoujin_start))).mission_success());
		}
	}

	public virtual void OnTriggerEnter(Collider hit)
	{
		if (hit.gameObject.name == "kagerou")
		{
			base.gameObject.collider.enabled = false;
			((mahoujin_start)hit.gameObject.GetComponent(typeof(mahoujin_start))).mission_start(base.gameObject);
			((timer_local)base.gameObject.GetComponent(typeof(timer_local))).start = true;
			((floorkanriscript)base.gameObject.transform.parent.gameObject.GetComponent(typeof(floorkanriscript))).enemy_generate_on();
		}
	}

	public virtual void Main()
	{
	}
}
