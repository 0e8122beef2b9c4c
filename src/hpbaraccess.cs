/*
 * Holds the player's hp numbers and turns them into a bar fill ratio: Change sends SetValueF with
 * hp / hp_max to the components on this object. hp_current starts at 100 and is written only by
 * get_hp_current, not by Change.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class hpbaraccess : MonoBehaviour
{
	public int hp_current;

	public int hp_max;

	public hpbaraccess()
	{
		hp_current = 100;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void get_hp_current(object gethp)
	{
		// Converts the value through UnityScript parseInt before storing it, so a numeric string
		// such as "40" is also accepted.
		hp_current = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(UnityRuntimeServices.Invoke(typeof(UnityBuiltins), "parseInt", new object[1] { gethp }, typeof(MonoBehaviour)));
	}

	public virtual void get_hp_max(object gethpmax)
	{
		hp_max = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(UnityRuntimeServices.Invoke(typeof(UnityBuiltins), "parseInt", new object[1] { gethpmax }, typeof(MonoBehaviour)));
	}

	public virtual void Change(object hp)
	{
		print(hp);
		print(hp_max);
		// Both parts are parsed as float, so Change(50) with hp_max 100 sends 0.5; with hp_max 0
		// the float division yields a non-finite value rather than throwing.
		float value = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Division", UnityRuntimeServices.Invoke(typeof(UnityBuiltins), "parseFloat", new object[1] { hp }, typeof(MonoBehaviour)), UnityBuiltins.parseFloat(hp_max)));
		base.gameObject.SendMessage("SetValueF", value);
	}

	public virtual void Main()
	{
	}
}
