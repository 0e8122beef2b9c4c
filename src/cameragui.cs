/*
 * Draws an on-screen button that steps the main camera's cameramove through its view patterns each
 * time it is clicked. The counter num picks the pattern to set, then advances and wraps from 5
 * back to 0. Because Start sets num to 1, clicks give patterns 2, 3, 4, 5, 0 and then repeat;
 * pattern 1 is never chosen here.
 */
using UnityEngine;

[System.Serializable]
public class cameragui : MonoBehaviour{
	public int xposi;
	public int yposi;
	public int xsize;
	public int ysize;
	public GUIStyle style;
	public int num;

	public cameragui(){
		this.num = 1;
	}

	public virtual void Start()
	{
		num = 1;
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		// The button is placed 20 pixels in from xposi and yposi, with a fixed size of 50 by 50.
		if (GUI.Button(new Rect(xposi + 20, yposi + 20, 50, 50), "カメラ"))
		{
			if (num == 0)
			{
				((cameramove)GameObject.Find("Main Camera").GetComponent(typeof(cameramove))).pattern = 0;
			}
			if (num == 1)
			{
				((cameramove)GameObject.Find("Main Camera").GetComponent(typeof(cameramove))).pattern = 2;
			}
			if (num == 2)
			{
				((cameramove)GameObject.Find("Main Camera").GetComponent(typeof(cameramove))).pattern = 3;
			}
			if (num == 3)
			{
				((cameramove)GameObject.Find("Main Camera").GetComponent(typeof(cameramove))).pattern = 4;
			}
			if (num == 4)
			{
				((cameramove)GameObject.Find("Main Camera").GetComponent(typeof(cameramove))).pattern = 5;
			}
			num++;
			// Wrapping at 5 keeps num in 0 to 4, the only values the checks above handle.
			if (num == 5)
			{
				num = 0;
			}
		}
	}

	public virtual void Main()
	{
		style.fontSize = 12;
		style.normal.textColor = new Color(255f, 255f, 255f);
	}
}
