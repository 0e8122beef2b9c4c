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
		bool flag = true;
		if (((timer_local)base.gameObject.GetComponent(typeof(timer_local))).lasttime > 0 && ((timer_local)base.gameObject.GetComponent(typeof(timer_local))).start == flag && is_mahoujin == flag)
		{
			float num = base.gameObject.transform.localScale.x + 0.0002f;
			Vector3 localScale = base.gameObject.transform.localScale;
			localScale.x = num;
			base.gameObject.transform.localScale = localScale;
			float num3 = base.gameObject.transform.localScale.z + 0.0002f;
			localScale = base.gameObject.transform.localScale;
			localScale.z = num3;
			base.gameObject.transform.localScale = localScale;
		}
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
			((floorkanriscript)((Transform)base.gameObject.transform.parent).gameObject.GetComponent(typeof(floorkanriscript))).enemy_generate_on();
		}
	}

	public virtual void Main()
	{
	}
}
