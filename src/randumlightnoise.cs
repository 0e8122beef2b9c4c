/*
 * Flickers the Light: Perlin noise over time times speed sets its intensity between minIntensity
 * and maxIntensity, and random, set in Main, picks the noise row.
 */
using UnityEngine;

[RequireComponent (typeof (Light))]
public class randumlightnoise : MonoBehaviour {
	public float minIntensity = 0.6f;
	public float maxIntensity = 1.4f;
	public int speed = 3;
	
	private float random;
 
	public virtual void Update()
	{
		float noise = Mathf.PerlinNoise(random,Time.time*speed);
		light.intensity = Mathf.Lerp(minIntensity, maxIntensity, noise);	
	}
	
	public virtual void Main()
	{
		random=  Random.Range(0.0f,65535.0f);
	}
}
