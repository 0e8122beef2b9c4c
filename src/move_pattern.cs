/*
 * Moves an object every frame according to its pattern number: spinning, bobbing, orbiting,
 * chasing or wandering. Main records the starting position in firstpos and looks up target by
 * name, and it must run before the patterns that use either of them. The wait coroutine raises
 * waitflg, so that patterns 11 to 13 fire their action only once per waittimer seconds. randmove
 * and fadeinout_obj hand the turn and the fade to iTween. The Start loop clears areanai_flg every
 * 3 seconds after pattern 15 sets it.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class move_pattern : MonoBehaviour
{
	/// <summary>
	/// Stays 1 while wait is running; patterns 11, 12 and 13 act only when it is 0.
	/// </summary>
	private int waitflg;
	public int waittimer = 3;
	public int	pattern;            // パターン変数
	public string axis = "x";        // 軸
	public float speed = 2.0f;      // スピード
	public int power = 150;          	// 発射パワー  
	public float Rx = 0.15F;         // X軸方向の振幅
	public float Ry= 0.15F ;         // Y軸方向の振幅
	public float Rz= 0.15F ;         // Z軸方向の振幅
	public float speedX= 3.0F ;      // X軸方向の進行速度
	public float speedY= 3.0F ;      // Y軸方向の進行速度
	public float speedZ= 3.0F ;      // Z軸方向の進行速度
	/// <summary>
	/// These coordinates are stored boxed as object and cast back to float where they are used.
	/// </summary>
	public object X ;                // 振幅を加味したX座標
	public object Y;                 // 振幅を加味したY座標
	public object Z ;                // 振幅を加味したZ座標
	/// <summary>
	/// A range in world units that patterns 3, 4, 11 and 15 compare with the distance to target.
	/// </summary>
	public int	distance = 5;           // パターン切り分け用
	/// <summary>
	/// Pattern 15 sets this to 1 while target is within distance, and the Start loop resets it to 0
	/// every 3 seconds.
	/// </summary>
	public int	areanai_flg;        // パターン切り分け用
	public float radius = 0.15f;     // 公転半径
	/// <summary>
	/// An angle in radians for pattern 2; it keeps growing without wrapping, which is harmless for
	/// Cos and Sin.
	/// </summary>
	public float angle;              // 角度
	public float	ty;             // t用変数宣言
	private int waitcount;           //待機
	/// <summary>
	/// An empty GameObject created by Main at the start position, used as the anchor for patterns
	/// 1, 2, 8 and 9.
	/// </summary>
	private GameObject firstpos;     // 初期座標格納用
	private int randnum;             //乱数格納用
	public GameObject target;             // 追跡対象
	
	public IEnumerator Start ()
	{
		while (true) {
			if (areanai_flg == 1) {
				areanai_flg = 0;
			}
			yield return new WaitForSeconds(3);
		}
	}		
	
	 /// <summary>
	 /// The pattern checks are separate ifs in order, so when pattern 3 switches to 4, the pattern
	 /// 4 block also runs in the same frame. Pattern 4 switching back to 3 takes effect only on the
	 /// next frame.
	 /// </summary>
	 public void Update () {

			if(pattern==0){
				
				// Spins at speed degrees per second around the chosen local axis.
				if(axis=="x"){
					transform.Rotate(speed*Time.deltaTime,0*Time.deltaTime,0*Time.deltaTime);
				
				}
				if(axis=="y"){
					transform.Rotate(0*Time.deltaTime,speed*Time.deltaTime,0*Time.deltaTime);
				
				}if(axis=="z"){
					transform.Rotate(0*Time.deltaTime,0*Time.deltaTime,speed*Time.deltaTime);
				
				}
			}
				
			
			if(pattern==1){
				if(axis=="x"){
					// This is a sine offset from the start: with Rx 0.15 and speedX 3, the object
					// swings 0.15 either side, with a period of about 2.09 seconds.
					X = firstpos.transform.position.x + Rx * Mathf.Sin(Time.time * speedX);
					Y = firstpos.transform.position.y;
					Z = firstpos.transform.position.z;
				}
				if(axis=="y"){
					X = firstpos.transform.position.x;
					Y = firstpos.transform.position.y + Ry * Mathf.Sin(Time.time * speedY);
					Z = firstpos.transform.position.z;
				}
				if(axis=="z"){
					X = firstpos.transform.position.x;
					Y = firstpos.transform.position.y;
					Z = firstpos.transform.position.z + Rz * Mathf.Sin(Time.time * speedZ);
				}
				gameObject.transform.position = new Vector3((System.Single)( X), (System.Single)( Y), (System.Single)( Z));
			
			}
			
			// Circles firstpos at radius; axis "x" moves in the XZ plane, "y" in the YZ plane and
			// "z" in the XY plane.
			if(pattern==2){
				if(target==null){
					if(axis=="x")
					{
						// angle grows by speed radians a second; both target branches give the same
						// orbit.
						transform.position=new Vector3(firstpos.transform.position.x+Mathf.Cos(angle)*radius,firstpos.transform.position.y, firstpos.transform.position.z+Mathf.Sin(angle)*radius);
						angle+=speed*Time.deltaTime;
					}
					if(axis=="y")
					{
						transform.position=new Vector3(firstpos.transform.position.x,firstpos.transform.position.y+Mathf.Cos(angle)*radius,firstpos.transform.position.z+Mathf.Sin(angle)*radius);
						angle+=speed*Time.deltaTime;
					}
					if(axis=="z")
					{
						transform.position=new Vector3(firstpos.transform.position.x+	Mathf.Cos(angle)*radius,firstpos.transform.position.y+        Mathf.Sin(angle)*radius,firstpos.transform.position.z);
						angle+=speed*Time.deltaTime;
					}
				}
				if(target!=null){
					if(axis=="x")
					{
						transform.position=new Vector3(firstpos.transform.position.x+Mathf.Cos(angle)*radius,firstpos.transform.position.y, firstpos.transform.position.z+Mathf.Sin(angle)*radius);
						angle+=speed*Time.deltaTime;
					}
					if(axis=="y")
					{
						transform.position=new Vector3(firstpos.transform.position.x,firstpos.transform.position.y+Mathf.Cos(angle)*radius,firstpos.transform.position.z+Mathf.Sin(angle)*radius);
						angle+=speed*Time.deltaTime;
					
					}
					if(axis=="z")
					{
						transform.position=new Vector3( firstpos.transform.position.x+Mathf.Cos(angle)*radius,firstpos.transform.position.y+Mathf.Sin(angle)*radius,firstpos.transform.position.z);
						angle+=speed*Time.deltaTime;
					}
				
				}
			}
			
				if(pattern==3){
					if(target!=null){
						// Within distance, the object turns toward target, with a Slerp factor of
						// deltaTime times 5, and moves forward. Otherwise it switches to
						// wandering.
						if(distance>Vector3.Distance(transform.position,target.transform.position))
						{
							transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(target.transform.position-transform.position),Time.deltaTime*5);
							transform.position=transform.position+transform.forward*Time.deltaTime*speed;
						}
						else pattern=4;
					}
				}
				if(pattern==4){
				
					// Wanders forward at speed. About every 200 frames randmove picks a new
					// heading. It returns to chasing once target comes within distance.
					transform.position=transform.position+transform.forward*Time.deltaTime*speed;
					if(waitcount>200){
						randmove();
						waitcount=0;
					}
					waitcount++;
					if(target!=null){
						if(distance>Vector3.Distance(transform.position,target.transform.position)){
							pattern=3;		
						}
					}
				}
			// Patterns 5 and 6 wander like pattern 4 at fixed speeds of 1 and 0.2, and they never
			// look at target.
			if(pattern==5){
				
					transform.position=transform.position+transform.forward*Time.deltaTime*1;
					if(waitcount>200){
						randmove();
						waitcount=0;
					}
					waitcount++;

				}
				if(pattern==6){
				
					transform.position=transform.position+transform.forward*Time.deltaTime*0.2f;
					if(waitcount>200){
						randmove();
						waitcount=0;
					}
					waitcount++;
				

				}
			if(pattern==7){
				// Patterns 7, 8, 9 and 14 turn toward target only while there is one.
				if(target!=null) transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(target.transform.position-transform.position),Time.deltaTime*5);
				transform.position=transform.position+transform.forward*Time.deltaTime*speed;
			}

			
				// Overwrites speedY and Ry each frame, so the Inspector values are ignored. y bobs
				// 0.05 around the start height while the object heads toward target and moves
				// forward.
				if(pattern==8){
        			//各々移動軸で移動
					speedY= 3.0F ;      // Y軸方向の進行速度
					Ry= 0.05F ;         // Y軸方向の振幅
					X = firstpos.transform.position.x;
					Y = firstpos.transform.position.y + Ry * Mathf.Sin(Time.time * speedY);
					Z = firstpos.transform.position.z;
					Vector3 pos8 = gameObject.transform.position;
					// Only y is replaced; x and z keep their current values.
					pos8.y = ((System.Single)Y);
					gameObject.transform.position = pos8;
					if(target!=null) transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(target.transform.position-transform.position),Time.deltaTime*5);
					transform.position=transform.position+transform.forward*Time.deltaTime*speed;
				}
				
			
			// Same bob and turn as pattern 8, but with no forward movement.
			if(pattern==9){
        			//各々移動軸で移動
					speedY= 3.0F ;      // Y軸方向の進行速度
					Ry= 0.05F ;         // Y軸方向の振幅
					X = firstpos.transform.position.x;
					Y = firstpos.transform.position.y + Ry * Mathf.Sin(Time.time * speedY);
					Z = firstpos.transform.position.z;
					Vector3 pos9 = gameObject.transform.position;
					pos9.y = ((System.Single)Y);
					gameObject.transform.position = pos9;
					if(target!=null) transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(target.transform.position-transform.position),Time.deltaTime*5);
				}
			if(pattern==10){
				// Translate works in local space, so this backs away at 3 units a second.
				transform.Translate((Vector3.forward)*-3*Time.deltaTime);
			}
			// Chases like pattern 3 while within distance, and once every waittimer seconds also
			// adds an upward force of 150, which makes a hop.
			if(pattern==11){
				if(target!=null){
						if(distance>Vector3.Distance(transform.position,target.transform.position)){
							transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(target.transform.position-transform.position),Time.deltaTime*5);
							transform.position=transform.position+transform.forward*Time.deltaTime*speed;
						if(waitflg==0){
							StartCoroutine(wait());
							gameObject.rigidbody.AddForce(0,150,0);
							}
						}
					}
			}
			// Once every waittimer seconds, a fade out and back in is started.
			if(pattern==12){
				if(waitflg==0){
					StartCoroutine(wait());
					fadeinout_obj(gameObject);
				}
			}
			// Like pattern 12, and also turns to a random heading each time.
			if(pattern==13){
				if(waitflg==0){
					StartCoroutine(wait());
					fadeinout_obj(gameObject);
					randmove();
				}
			}
			if(pattern==14){
				if(target!=null) transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(target.transform.position-transform.position),Time.deltaTime*5);
			}
			// The reverse of pattern 3: inside distance it stands still facing target and plays
			// wait, and outside it dashes toward target.
			if(pattern==15){
				if(target!=null){
						if(distance>Vector3.Distance(transform.position,target.transform.position))
						{
							transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(target.transform.position-transform.position),Time.deltaTime*5);
							areanai_flg=1;
							animation.Stop("dash");
							animation.Play("wait");
						}
						else   {
							animation.Play("dash");
							transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(target.transform.position-transform.position),Time.deltaTime*5);
							transform.position=transform.position+transform.forward*Time.deltaTime*speed;
						}
					}
			}
			if(pattern==16){
			}
    }
   
	/// <summary>
	/// Fades to alpha 0 over 1 second, then back from alpha 1 over 2 seconds after a 4 second
	/// delay.
	/// </summary>
	public void fadeinout_obj(GameObject gobj)
	{
		iTween.FadeTo(gobj,0,1);
		iTween.FadeFrom(gobj,iTween.Hash
		("alpha",1,
		"time",2,
		"delay",4));
	}
	
	 /// <summary>
	 /// Callers start this before their action, so waitflg is already 1 on later frames and the
	 /// action is not repeated until waittimer seconds pass.
	 /// </summary>
	 public IEnumerator wait ()
	{
		waitflg = 1;
		yield return new WaitForSeconds(waittimer);
		waitflg = 0;
	}

	/// <summary>
	/// Sets the velocity to power units per second along the line to target. Without a target it
	/// does nothing.
	/// </summary>
	public void one_shot_target ()
	{
		//ターゲットがある場合は方向を変えてから打ち出し
		if(target!=null)
		{
			gameObject.transform.LookAt(target.transform);
			Vector3 dir = ( target.transform.position - gameObject.transform.position).normalized;
			gameObject.rigidbody.velocity = dir * power;
		}
	}
	
	 public void randmove ()
	{
		// Random.Range with ints excludes the maximum, so this gives an absolute yaw of 0 to 359
		// degrees, reached over 4 seconds after a 0.3 second delay.
		int randnum = UnityEngine.Random.Range(0,360);
		iTween.RotateTo(gameObject,iTween.Hash
		("y",randnum,
		"time",4,
		"delay",0.3f));
	}
	
	 /// <summary>
	 /// Reads target.name, so target must already be assigned; it is then replaced by the scene
	 /// object found under that name.
	 /// </summary>
	 public void Main ()
	{
		firstpos = new GameObject("firstpos");
		firstpos.transform.position = transform.position;
		target = GameObject.Find(target.name);
	}	
}
