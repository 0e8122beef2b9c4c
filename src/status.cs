/*
 * Holds a unit's stats. au copies shot_atk into every shot and reads nowpower to choose the
 * player's pattern, while shot_hithantei subtracts shot damage from hp.
 */
using System;
using UnityEngine;

[Serializable]
public class status : MonoBehaviour
{
	public string namae;

	public int lv = 1;

	public int mhp;

	public float hp = 1f;

	public float atk = 1f;

	public float shot_atk = 0.5f;

	public float def;

	public int exp;

	public int gold;

	public int player_maxpower = 5;

	public int nowpower;

	public int score;

	public GameObject drop_item1;

	public GameObject drop_item2;

	public GameObject drop_item3;

	public GameObject drop_item4;

	public GameObject drop_item5;

	public GameObject drop_score_item;

	public GameObject drop_score_item_target;

	public int rensaflg;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
