/*
 * While a collider tagged "player" is inside this trigger, the main camera's cameramove pattern is
 * forced to 1. The pattern in force on entry is saved in tmp and restored on exit, so an exit
 * needs an earlier entry for tmp to hold a value.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class camerahit : MonoBehaviour{
	public object tmp;

	public camerahit(){
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider hit)
	{
		if (hit.tag == "player")
		{
			tmp = ((cameramove)GameObject.Find("Main Camera").GetComponent(typeof(cameramove))).pattern;
			((cameramove)GameObject.Find("Main Camera").GetComponent(typeof(cameramove))).pattern = 1;
		}
	}

	public virtual void OnTriggerExit(Collider hit)
	{
		if (hit.tag == "player")
		{
			((cameramove)GameObject.Find("Main Camera").GetComponent(typeof(cameramove))).pattern = RuntimeServices.UnboxInt32(tmp);
		}
	}

	public virtual void Main()
	{
	}
}
