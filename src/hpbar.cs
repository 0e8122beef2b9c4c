using System;
using UnityEngine;

/// <summary>
/// The player's HP bar: hpbaraccess sends SetValueF with the HP share, and the bar reports the
/// whole HP back through get_hp_current.
/// </summary>
[Serializable]
public class hpbar : MonoBehaviour
{
	public int hp_max = 100;

	public float value = 1f;

	public virtual void Start()
	{
		SendMessage("get_hp_max", hp_max);
		SendMessage("get_hp_current", Mathf.Round(value * hp_max));
	}

	public virtual void Update()
	{
	}

	public virtual void SetValueF(float newvalue)
	{
		value = Mathf.Clamp01(newvalue);
		SendMessage("get_hp_current", Mathf.Round(value * hp_max));
	}

	public virtual void OnGUI()
	{
		GUI.Box(new Rect(20, 20, value * 200, 20), string.Empty);
	}

	public virtual void Main()
	{
	}
}
