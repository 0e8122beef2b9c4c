/*
 * Runs a boss enemy. Update keeps turning it toward target, while the Start coroutine loops
 * forever and picks an attack pattern from hp on each pass. Patterns 1 and 2 dash the rigidbody to
 * a random move point, then set the au component's shot speed and mode and fire bursts through
 * shot_mode. Patterns 3 and 4 chase or wander using position steps and iTween turns.
 */
using UnityEngine;
using System.Collections;

public class sayaka_moveanime : MonoBehaviour {
	
	public GameObject target;
	public float distance=5.0f;
	public int pattern=0;
	public float speed=1.0f;
	
	public float power=10.0f;
	
	//wait時間
	private int waitflg=0;
	public int waittimer=3;
	
	
	
	
	
	public GameObject movepoint1;
	public GameObject movepoint2;
	public GameObject movepoint3;
	public GameObject movepoint4;
	public GameObject movepoint5;
	public GameObject movepoint6;
	
	
	private int waitcount;
	
	
	//回避を入れるかは、パンチ後はもう次の動きがあるから入れない
	
	//hpが一定下がったとき＝パワーアップした時は、コルーチンながーいの使うので（規定秒数待機）
	
	//いつ規定秒数入れるかだけどたとえばパターン1から2になった場合、狙うやつだ。
	//その前のパターンは5つ。それぞれ規定秒数もばらばら。その後1から2に移行では?
	
	//基本的に移動変数をいじってるだけなので、ゲーム進行がヤバくなることはない
	
	
	public virtual void Update()
	{
		myLookAt();
	}
	
	
	public virtual IEnumerator Start()
	{
		animation["wait"].speed=0.5f;
		animation.Play("wait");
	
		
		// Each pass picks pattern 2 when hp is below half of mhp and pattern 1 otherwise. For
		// example, hp 40 of 100 gives 2 and hp 50 gives 1.
		for(;;)
		{
			
			//hpがマックスの半分より下がったら
			if(((status)gameObject.GetComponent(typeof(status))).hp<((status)gameObject.GetComponent(typeof(status))).mhp/2){
				
				pattern=2;
				
			}else
				
				pattern=1;
			
			
			
			// One cycle is a power-10 dash, 1 s of wait, four mode-7 shots at speed 4 spaced 0.2 s
			// apart, then a 1.4 s rest, about 3 s in all.
			if(pattern==1)//ダメ2　ローリング気の弾→自機をおって停止→タメ→ロケット
			{
				power=10.0f;
				rand_move_rigidbody();
				yield return new WaitForSeconds(1.0f);
				animation.Stop();
				animation.Play("wait");
				
				((au)gameObject.GetComponent(typeof(au))).shot_speed=4.0f;
				((au)gameObject.GetComponent(typeof(au))).mode=7;
				((au)gameObject.GetComponent(typeof(au))).shot_mode();
				yield return new WaitForSeconds(0.2f);
				((au)gameObject.GetComponent(typeof(au))).shot_mode();
				yield return new WaitForSeconds(0.2f);
				((au)gameObject.GetComponent(typeof(au))).shot_mode();
				yield return new WaitForSeconds(0.2f);
				((au)gameObject.GetComponent(typeof(au))).shot_mode();
				yield return new WaitForSeconds(1.4f);

				
			}
			
			
			if(pattern==2)//ダメ3　ローリング気の弾→固定して高速発射
			{
				power=11.0f;
				rand_move_rigidbody();
				yield return new WaitForSeconds(1.0f);
				animation.Stop();
				animation.Play("wait");
				
				((au)gameObject.GetComponent(typeof(au))).shot_speed=5.0f;
				((au)gameObject.GetComponent(typeof(au))).mode=8;
				
				// Six mode-8 shots at speed 5, 0.15 s apart, then a 1.2 s rest, about 3.1 s per
				// cycle counting the dash wait.
				for(var i=0;i<6;i++)
				{
					((au)gameObject.GetComponent(typeof(au))).shot_mode();
					yield return new WaitForSeconds(0.15f);
					
				}
				
				
				
				yield return new WaitForSeconds(1.2f);
				
			}
			
			
			
			
			//追尾パターン
			if(pattern==3)
			{
				//maxdistanceを定数で定義できればいいかなと思うけど、アイテムボックスとかでも再利用できるからスクリプトを作る。
				//hp1~4でmdが減る
				if(target){//shottarget登録してるからここも対応してもいい
					
				// Steps toward the target only while it is nearer than distance. At or beyond
				// distance, or with no target, the pattern becomes 4.
				if(!(distance <= Vector3.Distance(transform.position, target.transform.position)))
				{
						transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(target.transform.position - transform.position), Time.deltaTime *5);
						
						
						transform.position+=transform.forward*Time.deltaTime*speed;
						
				}
				
				
				else
				{
					//プレイヤーに追従するのを止めてステイする
					pattern=4;
					}
				}else{//ターゲットが無くなったであろう時
					
					
					pattern=4;
				}
			}
			
			
			
			
			//反転内動きパターン
			if(pattern==4)
			{
				//敵みんなmoonwalk//基本的に背面移動型は後ろに進む
				//の最初に移動ソースコードを入れてあげるといい。
				
				transform.position+=transform.forward*Time.deltaTime*speed;
				
				//	distance移動とか。moonwalkは継続で可能みたい。
				//5秒に一度くらいの抽選でちゃかちゃかRandomを取る。
				if(waitcount>200)
				{
					// Runs about once every 201 passes, one pass per frame, to pick a new heading.
					randmove ();
					
					
					waitcount=0;
				}
				waitcount++;
				
				if(target)
				if (!(distance <= Vector3.Distance(transform.position, target.transform.position)))
				{
					pattern=3;
				}
			}
			
			// Yields one frame per pass so the endless loop does not stall the game.
			yield return null;
			
		}
		
		
		
	}

	public virtual void  randmove()
	{
		// The integer Range leaves out 360, so the heading is 0 to 359 degrees, reached over 4 s
		// after a 0.3 s delay.
		int temp=Random.Range(0,360);


		Hashtable args=new Hashtable();
		args.Add("y", temp);
		args.Add("time", 4);
		args.Add("delay", 0.3f);
		iTween.RotateTo(gameObject, args);
		
		
	}
	
	
	//規定秒数のカウントよう
		
	
	public virtual IEnumerator  wait(){
	
		// waitflg stays 1 for waittimer seconds, then returns to 0.
		waitflg=1;
		yield return new WaitForSeconds(waittimer);
		waitflg=0;
		
		
		
		
	}
	
	
	
	
	
	public virtual void  one_shot_target(GameObject tobj){
		//控えめに突進用の関数作成。突進だけはかますべ
		
		
		if(tobj)//表示しなくてもチェック入れるから小さくなったらチェックする
		{
			//目標に向いて突進
			gameObject.transform.LookAt(tobj.transform);
			
			
			animation.Stop ();
			animation.Play("dash");
			
			
			//ベクトル×力（初速）
			Vector3 temp=Vector3.Normalize(tobj.transform.position-gameObject.transform.position).normalized;
			
			// The unit vector toward the point times power becomes the velocity, so power 10
			// launches the body at 10 units per second. A null point leaves it unchanged.
			rigidbody.velocity=temp* power;
		
		}
		
	}
	
	public virtual void rand_move_rigidbody()
	{
		
		//どうせ見られてんだからこれを加工するより直接いじったほうがいい感じ
		int temp=Random.Range(0,6);
print(temp);
		// temp is 0 to 5, since the integer upper bound is left out, and each value maps to one
		// move point.
		if(temp==0)
			one_shot_target(movepoint1);
		if(temp==1)
			one_shot_target(movepoint2);
		if(temp==2)
			one_shot_target(movepoint3);
		if(temp==3)
			one_shot_target(movepoint4);
		if(temp==4)
			one_shot_target(movepoint5);
		if(temp==5)
			one_shot_target(movepoint6);
		
	}
	
	
	
	
	public virtual void myLookAt()
	{
		Quaternion qua=Quaternion.LookRotation(target.transform.position - gameObject.transform.position);
		
		
		// Turns a deltaTime*2 share of the way each frame, about 3% at 60 fps, so the facing eases
		// toward the target. target must be set.
		gameObject.transform.rotation=Quaternion.Slerp(gameObject.transform.rotation, qua, Time.deltaTime*2);
		
		
	}
}
