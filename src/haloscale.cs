/*
 * Pulses the scene-wide halo strength between 0.4 and 0.6, one cycle about every 1.05 seconds (2π
 * / 6).
 */
using System;
using UnityEngine;

[Serializable]
public class haloscale : MonoBehaviour
{
	public haloscale()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		float haloStrength = 0.1f * Mathf.Sin(Time.time * 6) + 0.5f;
		RenderSettings.haloStrength = haloStrength;
	}

	public virtual void Main()
	{
	}
}
