/*
 * Draws an energy bar that fills from 0 to 1 over set_time seconds, or drains at that rate; Main
 * takes set_time from timer_local.
 */
using System;
using UnityEngine;

[Serializable]
public class mahoujin_bar : MonoBehaviour
{
		public bool is_mahoujin_bar;
		public Texture2D bgImage;
		public Texture2D fgImage;
		public float	xposi;
		public float	yposi;
		public float    xsize = 256;
		public float    ysize = 32;
		public float    plusminus;
		public float    set_time;
	    public float    Energy = 60;
	

	public void OnGUI() {
		GUI.BeginGroup(new Rect(xposi+10, yposi+10,xposi+xsize, yposi+ysize)); 
		GUI.DrawTexture(new Rect(xposi,yposi, xsize, ysize), bgImage, ScaleMode.StretchToFill, true, 10.0f); 
		// The inner group's width scales with Energy and clips the foreground, so Energy 0.5 with
		// xsize 256 shows 128 pixels.
		GUI.BeginGroup(new Rect(1, 1, (Energy * xsize) + xposi, yposi + 30)); 
		GUI.DrawTexture(new Rect(xposi,yposi, xsize, 30), fgImage, ScaleMode.StretchToFill, true, 10.0f);
		GUI.EndGroup();
		GUI.EndGroup();
	}

	public void Update () {
		if (is_mahoujin_bar == true) {
			if (plusminus == 0 && Energy < 1) {
				// The step assumes 60 frames a second: set_time 10 adds 1/600 per frame.
				Energy += ((1 / set_time) / 60);
			}
			if (plusminus == 1) {
				Energy -= ((1 / set_time) / 60);
			}
		}
	}
	
	public void Start () {
	}
	
	 public void Main ()
	{
		set_time = ((timer_local)gameObject.GetComponent("timer_local")).settime;
		Energy /= Energy;
		
		if (plusminus == 0) {
			Energy = 0;
		}
	}	
}
