/*
 * Sizes a GUITexture bar to the target's status.hp / status.mhp every frame while visible is 1,
 * clamped to 0..max_barsize pixels. harf picks a full bar or a thin bar a third as wide.
 * autoposition moves the bar to the target's screen position.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class hpbarkanri_ori : MonoBehaviour
{
	public GameObject target;

	public int visible;

	public int max_barsize;

	public int harf;

	public int autoposition;

	public hpbarkanri_ori()
	{
		visible = 1;
		max_barsize = 500;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (target && visible == 1)
		{
			hpbar();
		}
	}

	public virtual void hpbar()
	{
		// For example, hp 30 of mhp 120 with max_barsize 500 gives 125 pixels, and harf 1 would
		// draw about 41.7.
		float num = UnityBuiltins.parseFloat(((status)target.GetComponent(typeof(status))).hp) / UnityBuiltins.parseFloat(((status)target.GetComponent(typeof(status))).mhp) * max_barsize;
		if (!(num >= 0))
		{
			num = 0;
		}
		if (!(num <= max_barsize))
		{
			num = max_barsize;
		}
		if (harf == 0)
		{
			// pixelInset is a struct copy, so each change is made on a local Rect and then
			// assigned back.
			Rect inset = guiTexture.pixelInset;
			inset.width = num;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = 10;
			guiTexture.pixelInset = inset;
		}
		if (harf == 1)
		{
			Rect inset = guiTexture.pixelInset;
			inset.width = num / 3;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = 5;
			guiTexture.pixelInset = inset;
		}
		if (autoposition == 1)
		{
			// Needs a camera on an object named "Main Camera"; the target's screen point sets the
			// inset's x and y.
			Vector3 vector = GameObject.Find("Main Camera").camera.WorldToScreenPoint(target.transform.position);
			Rect inset = base.gameObject.guiTexture.pixelInset;
			inset.x = vector.x;
			base.gameObject.guiTexture.pixelInset = inset;
			inset = base.gameObject.guiTexture.pixelInset;
			inset.y = vector.y;
			base.gameObject.guiTexture.pixelInset = inset;
		}
	}

	public virtual void Main()
	{
	}
}
