/*
 * Start sets @global.timeout to 0 and lasttime to settime. While start is true, each frame enables
 * mahoujin_bar and lowers lasttime by the frame time, with no floor at zero.
 */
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
		@global.timeout = 0;
		lasttime = settime;
	}

	public virtual void Update()
	{
		if (start)
		{
			((mahoujin_bar)gameObject.GetComponent(typeof(mahoujin_bar))).enabled = true;
			((mahoujin_bar)gameObject.GetComponent(typeof(mahoujin_bar))).is_mahoujin_bar = true;
			lasttime -= Time.deltaTime;
		}
	}

	public virtual void Main()
	{
	}
}
