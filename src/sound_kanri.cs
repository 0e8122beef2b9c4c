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

	/// <summary>
	/// Each call adds a new AudioSource that is never removed, so sources pile up on the object.
	/// </summary>
	public virtual void audio1()
	{
		object obj = ((Component)this).gameObject.AddComponent(typeof(AudioSource));
		AudioSource x = (AudioSource)obj;
		object obj2 = Resources.Load("sound/tm2_bom001");
		x.clip = (AudioClip)obj2;
		x.Play();
	}

	public virtual void audio2()
	{
		object obj = ((Component)this).gameObject.AddComponent(typeof(AudioSource));
		AudioSource x = (AudioSource)obj;
		object obj2 = Resources.Load("sound/120");
		x.clip = (AudioClip)obj2;
		x.Play();
	}

	public virtual void Main()
	{
	}
}
