/*
 * Each frame clamps the player's status.nowpower to player_maxpower, then sets atk from it: power
 * 0 and 1 give 1, 2 gives 2, 3 gives 3 and 5 gives 6. Other values leave atk as it was.
 */
using System;
using UnityEngine;

[Serializable]
public class player_powerup : MonoBehaviour
{
	
	 public void Start () {
	}
	
	 /// <summary>
	 /// Runs every frame, and the player is looked up by its tag on each access.
	 /// </summary>
	 public void Update () => power_up();

	public void power_up()
	{
		// The clamp runs first, so a power above the maximum is mapped as the maximum.
		if(((status)GameObject.FindWithTag("player").GetComponent("status")).nowpower > ((status)GameObject.FindWithTag("player").GetComponent("status")).player_maxpower)
		((status)GameObject.FindWithTag("player").GetComponent("status")).nowpower = ((status)GameObject.FindWithTag("player").GetComponent("status")).player_maxpower;
		if(((status)GameObject.FindWithTag("player").GetComponent("status")).nowpower == 0)	((status)GameObject.FindWithTag("player").GetComponent("status")).atk = 1;	
		if(((status)GameObject.FindWithTag("player").GetComponent("status")).nowpower == 1)	((status)GameObject.FindWithTag("player").GetComponent("status")).atk = 1;
		if(((status)GameObject.FindWithTag("player").GetComponent("status")).nowpower == 2)	((status)GameObject.FindWithTag("player").GetComponent("status")).atk = 2;		
		if(((status)GameObject.FindWithTag("player").GetComponent("status")).nowpower == 3)	((status)GameObject.FindWithTag("player").GetComponent("status")).atk = 3;
		if(((status)GameObject.FindWithTag("player").GetComponent("status")).nowpower == 4)	((status)GameObject.FindWithTag("player").GetComponent("status")).atk = 4;
		// This check runs after the line above with the same condition, so power 4 ends with atk
		// 5.
		if(((status)GameObject.FindWithTag("player").GetComponent("status")).nowpower == 4)	((status)GameObject.FindWithTag("player").GetComponent("status")).atk = 5;
		if(((status)GameObject.FindWithTag("player").GetComponent("status")).nowpower == 5)	((status)GameObject.FindWithTag("player").GetComponent("status")).atk = 6;
	}
	
	 public void Main ()
	{
	}	
}
