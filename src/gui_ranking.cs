using System;
using UnityEngine;

[Serializable]
public class gui_ranking : MonoBehaviour
{
	public GUIStyle style;

	public int xposi;

	public gui_ranking()
	{
		xposi = 50;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		string text = null;
		string text2 = null;
		object obj = php.getname[0];
		if (!(obj is string))
		{
			obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(string));
		}
		text = (string)obj;
		object obj2 = php.getscore[0];
		if (!(obj2 is string))
		{
			obj2 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj2, typeof(string));
		}
		text2 = (string)obj2;
		if (GUI.Button(new Rect(400, 600, 120, 50), "タイトルへ戻る"))
		{
			Application.LoadLevel("title");
		}
		GUI.Box(new Rect(110, 50, 800, 600), "スコアランキング");
		GUI.Label(new Rect(xposi + 50, 90, 300, 300), "1位", style);
		GUI.Label(new Rect(xposi + 130, 90, 300, 300), text, style);
		GUI.Label(new Rect(xposi + 290, 90, 300, 300), text2, style);
		object obj3 = php.getname[1];
		if (!(obj3 is string))
		{
			obj3 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj3, typeof(string));
		}
		text = (string)obj3;
		object obj4 = php.getscore[1];
		if (!(obj4 is string))
		{
			obj4 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj4, typeof(string));
		}
		text2 = (string)obj4;
		GUI.Label(new Rect(xposi + 50, 140, 300, 300), "2位", style);
		GUI.Label(new Rect(xposi + 130, 140, 300, 300), text, style);
		GUI.Label(new Rect(xposi + 290, 140, 300, 300), text2, style);
		object obj5 = php.getname[2];
		if (!(obj5 is string))
		{
			obj5 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj5, typeof(string));
		}
		text = (string)obj5;
		object obj6 = php.getscore[2];
		if (!(obj6 is string))
		{
			obj6 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj6, typeof(string));
		}
		text2 = (string)obj6;
		GUI.Label(new Rect(xposi + 50, 190, 300, 300), "3位", style);
		GUI.Label(new Rect(xposi + 130, 190, 300, 300), text, style);
		GUI.Label(new Rect(xposi + 290, 190, 300, 300), text2, style);
		object obj7 = php.getname[3];
		if (!(obj7 is string))
		{
			obj7 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj7, typeof(string));
		}
		text = (string)obj7;
		object obj8 = php.getscore[3];
		if (!(obj8 is string))
		{
			obj8 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj8, typeof(string));
		}
		text2 = (string)obj8;
		GUI.Label(new Rect(xposi + 50, 240, 300, 300), "4位", style);
		GUI.Label(new Rect(xposi + 130, 240, 300, 300), text, style);
		GUI.Label(new Rect(xposi + 290, 240, 300, 300), text2, style);
		object obj9 = php.getname[4];
		if (!(obj9 is string))
		{
			obj9 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj9, typeof(string));
		}
		text = (string)obj9;
		object obj10 = php.getscore[4];
		if (!(obj10 is string))
		{
			obj10 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj10, typeof(string));
		}
		text2 = (string)obj10;
		GUI.Label(new Rect(xposi + 50, 290, 300, 300), "5位", style);
		GUI.Label(new Rect(xposi + 130, 290, 300, 300), text, style);
		GUI.Label(new Rect(xposi + 290, 290, 300, 300), text2, style);
		object obj11 = php.getname[5];
		if (!(obj11 is string))
		{
			obj11 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj11, typeof(string));
		}
		text = (string)obj11;
		object obj12 = php.getscore[5];
		if (!(obj12 is string))
		{
			obj12 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj12, typeof(string));
		}
		text2 = (string)obj12;
		GUI.Label(new Rect(xposi + 50, 340, 300, 300), "6位", style);
		GUI.Label(new Rect(xposi + 130, 340, 300, 300), text, style);
		GUI.Label(new Rect(xposi + 290, 340, 300, 300), text2, style);
		object obj13 = php.getname[6];
		if (!(obj13 is string))
		{
			obj13 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj13, typeof(string));
		}
		text = (string)obj13;
		object obj14 = php.getscore[6];
		if (!(obj14 is string))
		{
			obj14 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj14, typeof(string));
		}
		text2 = (string)obj14;
		GUI.Label(new Rect(xposi + 50, 390, 300, 300), "7位", style);
		GUI.Label(new Rect(xposi + 130, 390, 300, 300), text, style);
		GUI.Label(new Rect(xposi + 290, 390, 300, 300), text2, style);
		object obj15 = php.getname[7];
		if (!(obj15 is string))
		{
			obj15 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj15, typeof(string));
		}
		text = (string)obj15;
		object obj16 = php.getscore[7];
		if (!(obj16 is string))
		{
			obj16 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj16, typeof(string));
		}
		text2 = (string)obj16;
		GUI.Label(new Rect(xposi + 50, 440, 300, 300), "8位", style);
		GUI.Label(new Rect(xposi + 130, 440, 300, 300), text, style);
		GUI.Label(new Rect(xposi + 290, 440, 300, 300), text2, style);
		object obj17 = php.getname[8];
		if (!(obj17 is string))
		{
			obj17 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj17, typeof(string));
		}
		text = (string)obj17;
		object obj18 = php.getscore[8];
		if (!(obj18 is string))
		{
			obj18 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj18, typeof(string));
		}
		text2 = (string)obj18;
		GUI.Label(new Rect(xposi + 50, 490, 300, 300), "9位", style);
		GUI.Label(new Rect(xposi + 130, 490, 300, 300), text, style);
		GUI.Label(new Rect(xposi + 290, 490, 300, 300), text2, style);
		object obj19 = php.getname[9];
		if (!(obj19 is string))
		{
			obj19 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj19, typeof(string));
		}
		text = (string)obj19;
		object obj20 = php.getscore[9];
		if (!(obj20 is string))
		{
			obj20 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj20, typeof(string));
		}
		text2 = (string)obj20;
		GUI.Label(new Rect(xposi + 50, 540, 300, 300), "10位", style);
		GUI.Label(new Rect(xposi + 130, 540, 300, 300), text, style);
		GUI.Label(new Rect(xposi + 290, 540, 300, 300), text2, style);
	}

	public virtual void Main()
	{
		style.fontSize = 18;
		style.normal.textColor = new Color(255, 255, 255);
	}
}
