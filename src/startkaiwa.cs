/*
 * On start, runs dialogue 0 as a coroutine through the message_scene on the object named
 * message_text.
 */
using System;
using UnityEngine;

[Serializable]
public class startkaiwa : MonoBehaviour
{
	public virtual void Start()
	{
		StartCoroutine_Auto(((message_scene)GameObject.Find("message_text").GetComponent(typeof(message_scene))).setmessage(0));
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
