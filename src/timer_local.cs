using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class timer_local : MonoBehaviour
{
	public bool start;

	public float settime = 60f;

	public float lasttime;

	public virtual void Start()
	{
		reset();
	}

	public virtual void reset()
	{
		// Clears the global timeout flag and refills the countdown.
		@global.timeout = 0;
		lasttime = settime;
	}

	public virtual void Update()
	{
		bool x = true;
		// Counts down only while start is set and never stops at zero; lasttime can go negative.
		if (start == x)
		{
			((Behaviour)((Component)this).gameObject.GetComponent(typeof(mahoujin_bar))).enabled = true;
			((mahoujin_bar)((Component)this).gameObject.GetComponent(typeof(mahoujin_bar))).is_mahoujin_bar = true;
			lasttime -= Time.deltaTime;
		}
	}

	public virtual void Main()
	{
	}
}
