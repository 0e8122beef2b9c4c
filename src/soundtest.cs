/*
 * Start adds an AudioSource that loops a Resources clip at half volume. The fields are static, so
 * they are shared by every instance, and each instance's Start overwrites the first clip and
 * source. Only that first pair is assigned here.
 */
using System;
using UnityEngine;

[Serializable]
public class soundtest : MonoBehaviour
{
	[NonSerialized]
	public static AudioClip audio1;

	[NonSerialized]
	public static AudioSource audioSourceaudio1;

	[NonSerialized]
	public static AudioClip audio2;

	[NonSerialized]
	public static AudioSource audioSourceaudio2;

	[NonSerialized]
	public static AudioClip audio3;

	[NonSerialized]
	public static AudioSource audioSourceaudio3;

	[NonSerialized]
	public static AudioClip audio4;

	[NonSerialized]
	public static AudioSource audioSourceaudio4;

	public int rand;

	public virtual void Start()
	{
		audioSourceaudio1 = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		audio1 = (AudioClip)Resources.Load("sound/079");
		audioSourceaudio1.clip = audio1;
		audioSourceaudio1.loop = true;
		audioSourceaudio1.volume = 0.5f;
		audioSourceaudio1.Play();
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
