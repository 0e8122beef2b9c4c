/*
 * Each call adds a new AudioSource component, loads a clip from Resources and plays it, so sources
 * accumulate on the object.
 */
using System;
using UnityEngine;

[Serializable]
public class sound_kanri : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void audio1()
	{
		AudioSource source = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		source.clip = (AudioClip)Resources.Load("sound/tm2_bom001");
		source.Play();
	}

	public virtual void audio2()
	{
		AudioSource source = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		source.clip = (AudioClip)Resources.Load("sound/120");
		source.Play();
	}

	public virtual void Main()
	{
	}
}
