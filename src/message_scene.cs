/*
 * Runs story dialogue. On load, Start picks a scene number from the level name, and setmessage
 * queues that scene's lines into the shared static mes and shows the first one. Each entry is a
 * single string holding speaker, text and portrait resource name, joined by commas. Update
 * advances one entry per Fire1 press through showmessage. That method moves the front entry into
 * the message_name, message_text and message_img objects; once the queue is empty it hides them
 * and sets global.talking back to 0. showmessage_nonstop and showautomessage consume the same
 * queue in other ways.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;

[System.Serializable]
public class message_scene : MonoBehaviour{
	public static int scene_select;
	public int messpeed;
	/// <summary>
	/// Static, so every instance and scene load shares one queue; entries are taken from index 0,
	/// first in, first out.
	/// </summary>
	public static UnityScript.Lang.Array mes = new UnityScript.Lang.Array();
	public object imgtmp;

	public message_scene(){
		// Seconds each entry stays on screen in showautomessage.
		this.messpeed = 2;
	}

	/// <summary>
	/// Levels not named below start no dialogue; stage7 maps to scene 7 and clear2 to scene 8.
	/// </summary>
	public virtual void Start()
	{
		if (Application.loadedLevelName == "stage1")
		{
			StartCoroutine(setmessage(0));
		}
		if (Application.loadedLevelName == "stage2")
		{
			StartCoroutine(setmessage(1));
		}
		if (Application.loadedLevelName == "stage3")
		{
			StartCoroutine(setmessage(2));
		}
		if (Application.loadedLevelName == "stage4")
		{
			StartCoroutine(setmessage(3));
		}
		if (Application.loadedLevelName == "stage5")
		{
			StartCoroutine(setmessage(4));
		}
		if (Application.loadedLevelName == "stage7")
		{
			StartCoroutine(setmessage(7));
		}
		if (Application.loadedLevelName == "clear2")
		{
			StartCoroutine(setmessage(8));
		}
	}

	public virtual IEnumerator setmessage(object scene_select)
	{
		// Set before queuing and cleared only when showmessage finds the queue empty.
		global.talking = 1;
		if (RuntimeServices.EqualityOperator(scene_select, 0))
		{
			mes.push("薄葉,…それで？どの神社にお友達がいるんだっけ？,usubaface");
			mes.push("陽炎,・・・沙耶香はここから北東の神社にいるはず,kagerouface");
			mes.push("陽炎,最近様子が変らしいの…\n沙耶香が心配,kagerouface");
			mes.push("薄葉,（眠い目をこする）\nはぁーわかったわよー\nまずは行ってみよー,usubaface");
			mes.push("陽炎,・・・ありがとう,kagerouface");
			// An empty first field shows no speaker name; an empty third field keeps the previous
			// portrait.
			mes.push(",操作方法について\n私…薄葉を操作します\n移動：キーボードの場合は上下左右キーで動きます,usubaface");
			mes.push(",攻撃：マウスクリックで攻撃をします,");
			mes.push(",(ジョイスティックでも遊べます),");
			mes.push(",クリア条件について\n沙耶香を助けだせばクリアです\n,");
			mes.push(",ゲームオーバーについて\n私がやられてしまうと\nゲームオーバーです,");
			mes.push(",浄化地点について\n浄化地点では、陽炎が魔方陣を張ります,");
			mes.push(",一回ダメージを食らってしまうと浄化失敗となります\nうまく陽炎を守ってあげましょう\n成功すればアイテムと得点を得られます。,");
			mes.push(",それではゲームスタートです,");
		}
		if (RuntimeServices.EqualityOperator(scene_select, 1))
		{
			mes.push("陽炎,沙耶香！！\n無事だったのねよかった・・・,kagerouface");
			mes.push("沙耶香,…私は無事よ\nそんなことよりもお願いがあるの・・・,sayakaface");
			mes.push("薄葉,陽炎、なんか様子が変よ・・・,usubaface");
			mes.push("陽炎,…何でも言って沙耶香,kagerouface");
			mes.push("沙耶香,天乃巫女の命・・・あなたたちの命を頂戴,sayakaface");
			mes.push("陽炎,沙耶香・・・,kagerouface");
			mes.push("薄葉,正気じゃないようね、行くわよ,usubaface");
		}
		if (RuntimeServices.EqualityOperator(scene_select, 2))
		{
			mes.push("薄葉,ようやく本体が姿を現したようね,usubaface");
			mes.push("陽炎,...沙耶香、もう少しだから・・・,kagerouface");
			mes.push("沙耶香,陽炎ちゃん・・・,sayakaface");
			mes.push("薄葉,今よ！！陽炎！！,usubaface");
			mes.push("陽炎,現世に留まる悪霊達・・・\n幽世と帰るがいい…,kagerouface");
			mes.push("陽炎,退魔方陣！,kagerouface");
			mes.push("沙耶香,・・・ありがとう陽炎ちゃん、薄葉さん,sayakaface");
			mes.push("陽炎,よかった・・・,kagerouface");
			mes.push("陽炎,こうしてわたしたちは\n沙耶香を救えたのであった・・・,kagerouface");
		}
		if (RuntimeServices.EqualityOperator(scene_select, 3))
		{
			mes.push("悪魔,わー、すごいすごい,akumaface");
			mes.push("薄葉,誰！,usubaface");
			mes.push("悪魔,私はルルフォン、人は僕のこと悪魔って呼んでる,akumaface");
			mes.push("薄葉,その悪魔がこんな処になにか用かしら？,usubaface");
			mes.push("悪魔,えっとね、神器ちょーだい。大人しくくれれば何もしないよ,akumaface");
			mes.push("陽炎,...お断りします,kagerouface");
			mes.push("悪魔,んー...じゃあしょうがないね力づくでもらうね,akumaface");
		}
		if (RuntimeServices.EqualityOperator(scene_select, 4))
		{
			mes.push("天使,あなた達がルルフォンを退けた人間ですか,tensiface");
			mes.push("陽炎,…今度は何,kagerouface");
			mes.push("天使,私はリリエル、神の使いでここに来ました,tensiface");
			mes.push("薄葉,悪魔の次は天使？まさか神器をよこせとか言わないわよね,usubaface");
			mes.push("天使,その通りです。私には神器が必要なのです,tensiface");
			mes.push("陽炎,...断るわ,kagerouface");
			mes.push("天使,…仕方ないですね、力づくは好きではありませんが,tensiface");
		}
		if (RuntimeServices.EqualityOperator(scene_select, 7))
		{
			mes.push("薄葉,いよいよ最終夜ね今夜を乗り越えれば\n天照大神様が戻ってくるわ,usubaface");
			mes.push("陽炎,...うん,kagerouface");
			mes.push("薄葉,…最後はにぎやかになりそうね。行くわよ陽炎！,usubaface");
		}
		if (RuntimeServices.EqualityOperator(scene_select, 8))
		{
			mes.push("天照大神,苦労をかけましたね、薄葉、陽炎,");
			mes.push("薄葉,天照大神様！,usubaface");
			mes.push("陽炎,...神器は渡さなかった,kagerouface");
			mes.push("天照大神,２人のおかげで\nこの神社も平和が守られました\nほんとうに感謝しています,dummy");
			mes.push("薄葉,そんな、わ、私たちはただ\n当たり前の事をしただけで・・・,usubaface");
			mes.push("薄葉,…,usubaface");
			mes.push("薄葉,天照大神様！これからもお守りいたします\nこの神社を、天照大神様を,usubaface");
			mes.push("陽炎,...私も,kagerouface");
			mes.push("天照大神,ふふっ、頼りにしていますよ二人とも,dummy");
			mes.push(",…,");
			mes.push(",...こうして今年も平和が守られたのであった,dummy");
		}
		// Scene 5 queues nothing; after a 5 second wait it loads the "home" level.
		if (RuntimeServices.EqualityOperator(scene_select, 5))
		{
			yield return (new WaitForSeconds(5));
			Application.LoadLevel("home");
		}
		// In clear2 the lines are queued but not shown here, and Update also ignores clicks in
		// that level.
		if (Application.loadedLevelName == "clear2")
		{
			yield break;
		}
		// Shows the first line at once, so the player does not have to click to see it.
		showmessage();
	}

	public virtual void Update()
	{
		// Each press shows the next entry; the press after the last one hides the window and ends
		// the talk.
		if (Input.GetButtonDown("Fire1"))
		{
			if (Application.loadedLevelName == "clear2")
			{
				return;
			}
			showmessage();
		}
	}

	public virtual void showmessage()
	{
		((GUITexture)GameObject.Find("message_window").guiTexture).enabled = true;
		if (mes.length != 0)
		{
			string mess = mes[0].ToString();
			// Commas separate the fields, so the text itself cannot contain one; line breaks use
			// \n instead. For example, "A,hi,img" splits into A, hi and img. Every entry needs at
			// least three fields, because index 2 is read below.
			string[] mesarray = mess.Split(new char[] { ',' });
			if ((GameObject.Find("message_img") != null))
			{
				((GUITexture)GameObject.Find("message_img").guiTexture).enabled = false;
			}
			((GUITexture)GameObject.Find("message_img").guiTexture).enabled = true;
			((GUIText)GameObject.Find("message_name").guiText).enabled = true;
			((GUIText)GameObject.Find("message_text").guiText).enabled = true;
			GameObject.Find("message_name").guiText.text = mesarray[0];
			GameObject.Find("message_text").guiText.text = mesarray[1];
			// When the resource name is empty, the previous portrait texture stays in place.
			if (mesarray[2] != string.Empty)
			{
				GameObject.Find("message_img").guiTexture.texture = (Texture)Resources.Load(mesarray[2]);
			}
			// Removing the shown entry makes the next call move to the following one.
			mes.splice(0, 1);
		}
		else
		{
			((GUIText)GameObject.Find("message_name").guiText).enabled = false;
			((GUIText)GameObject.Find("message_text").guiText).enabled = false;
			((GUITexture)GameObject.Find("message_window").guiTexture).enabled = false;
			((GUITexture)GameObject.Find("message_img").guiTexture).enabled = false;
			// Tells the rest of the game that the dialogue is over.
			global.talking = 0;
		}
	}

	/// <summary>
	/// Works like showmessage, but when the queue runs out it enables gui_inputscore2 on "main" and
	/// leaves global.talking unchanged.
	/// </summary>
	public virtual void showmessage_nonstop()
	{
		((GUITexture)GameObject.Find("message_window").guiTexture).enabled = true;
		if (mes.length != 0)
		{
			string mess = mes[0].ToString();
			string[] mesarray = mess.Split(new char[] { ',' });
			if ((GameObject.Find("message_img") != null))
			{
				((GUITexture)GameObject.Find("message_img").guiTexture).enabled = false;
			}
			((GUITexture)GameObject.Find("message_img").guiTexture).enabled = true;
			((GUIText)GameObject.Find("message_name").guiText).enabled = true;
			((GUIText)GameObject.Find("message_text").guiText).enabled = true;
			GameObject.Find("message_name").guiText.text = mesarray[0];
			GameObject.Find("message_text").guiText.text = mesarray[1];
			if (mesarray[2] != string.Empty)
			{
				GameObject.Find("message_img").guiTexture.texture = (Texture)Resources.Load(mesarray[2]);
			}
			mes.splice(0, 1);
		}
		else
		{
			((GUIText)GameObject.Find("message_name").guiText).enabled = false;
			((GUIText)GameObject.Find("message_text").guiText).enabled = false;
			((GUITexture)GameObject.Find("message_window").guiTexture).enabled = false;
			((GUITexture)GameObject.Find("message_img").guiTexture).enabled = false;
			((gui_inputscore2)GameObject.Find("main").GetComponent(typeof(gui_inputscore2))).enabled = true;
		}
	}

	public virtual IEnumerator showautomessage()
	{
		int i = 0;
		if (mes.length != 0 || mes.length < 0 || !RuntimeServices.EqualityOperator(mes, null))
		{
			// The count is taken at the start, so entries added during the run do not lengthen the
			// loop. For example, three entries with messpeed 2 take about 6 seconds.
			int messize = mes.length;
			((GUITexture)GameObject.Find("message_window").guiTexture).enabled = true;
			print(mes.length);
			for (i = 0; i < messize; i++)
			{
				if (mes.length != 0)
				{
					// The whole entry string, commas included, goes into this object's own
					// guiText, without splitting.
					gameObject.guiText.text = mes[0].ToString();
				}
				yield return (new WaitForSeconds(messpeed));
				if (mes.length != 0)
				{
					mes.splice(0, 1);
				}
			}
		}
		// The text and window are cleared only if the queue ended empty; entries added during the
		// run leave the window open.
		if (mes.length == 0)
		{
			gameObject.guiText.text = string.Empty;
			((GUITexture)GameObject.Find("message_window").guiTexture).enabled = false;
		}
	}

	public virtual void Main()
	{
	}
}
