/*
 * The static fields hold game state (stage, score, the gameover flag and others) that every
 * component reads and writes, and the instance field nowstage mirrors stage.
 */
using System;
using UnityEngine;

[Serializable]
public class @global : MonoBehaviour
{
	[NonSerialized]
	public static int stage;

	public int nowstage;

	[NonSerialized]
	public static int clear;

	[NonSerialized]
	public static int talking;

	[NonSerialized]
	public static int score;

	[NonSerialized]
	public static int nowpower;

	[NonSerialized]
	public static GameObject playerposition;

	[NonSerialized]
	public static int gameover;

	[NonSerialized]
	public static int timeout;

	public @global()
	{
		nowstage = stage;
	}

	static @global()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Writes the serialized nowstage back into the shared stage every frame, so while this
		// component updates its value wins over other writers.
		stage = nowstage;
	}

	public virtual void Main()
	{
	}
}
