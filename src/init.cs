/*
 * Resets the shared @global.score to 0 when this component starts.
 */
using System;
using UnityEngine;

[Serializable]
public class init : MonoBehaviour
{
	public init()
	{
	}

	public virtual void Start()
	{
		@global.score = 0;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
