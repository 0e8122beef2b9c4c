/*
 * Slides this object along world x by kumospeed every frame, so its speed depends on frame rate:
 * 0.5 per frame at 60 frames per second is 30 units per second.
 */
using System;
using UnityEngine;

[Serializable]
public class kumomove : MonoBehaviour
{
	public float kumospeed;

	public kumomove()
	{
		kumospeed = 0.5f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		float x = base.gameObject.transform.position.x + kumospeed;
		Vector3 position = base.gameObject.transform.position;
		position.x = x;
		base.gameObject.transform.position = position;
	}

	public virtual void Main()
	{
	}
}
