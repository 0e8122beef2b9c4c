/*
 * Moves and animates the player. Update only records an attack press, and FixedUpdate uses it for
 * a three-step attack chain. FixedUpdate then moves the CharacterController by stick input plus a
 * steady downward pull, and holds each axis inside its bounds. combobusy blocks new attacks until
 * combowait clears it, and damage plays the hit animation and asks the "main" object for an
 * effect.
 */
using UnityEngine;
using System.Collections;

public class playermove_anime : MonoBehaviour {

	public Vector3 dir;
	private Vector3 moveDirection = Vector3.zero;
	public float gravity = 20.0f;
	public float speed = 4;
	//表示範囲もここに設定すれば可能なはず


	//1つの数値だけで横と下が決められるところがジャンルの独特の制御方法です
	public float movelimit_x;
	public float movelimit_y;
	public float movelimit_z;
	
	
	//移動制限をするために現在のposition.つまり前の値を保持しておくための値
	private float tmpx;
	private float tmpy;
	private float tmpz;
	//コンボ攻撃のために必要なカウント静止時ワンショット制御ストライク
	public int combo = 1;
	public int combobusy=0;
	/// <summary>
	/// An attack press seen in Update, kept until the next FixedUpdate takes it.
	/// </summary>
	private bool attack_pressed;
	
	
	
	
	//実行コードはここから。一番先に実行されるものはStart
	//Sratはゲームを起動した一番始めに1回しか呼ばれない
	public virtual void Start()
	{
		// Higher layers override lower ones, so damage (5) interrupts any attack, and atk1 over
		// atk2 over atk3 lets each follow-up replace the step before it.
		animation ["atk1"].layer = 4;
		animation ["atk2"].layer = 3;
		animation ["atk3"].layer = 2;
		animation ["damage"].layer = 5;
		
		animation["atk3"].speed=2.8f;
		animation["atk2"].speed=1.5f;
		animation["atk1"].speed=2.5f;
		animation["damage"].speed=1.8f;
		animation["walk"].speed=0.8f;
		
	}
	
	
	
	// Update is called once per frame
	//ここのUpdateはフレームレートが60レートの時毎秒60回呼ばれる関数です。
	public virtual void Update()
	{
		// A button-down reads true for one frame only, so the press is kept here until
		// FixedUpdate, which may not run on that frame.
		if(Input.GetButtonDown("Fire1")||Input.GetKeyDown("z")) attack_pressed=true;
	}
	public virtual IEnumerator combowait()
	{
		// After 0.25 s combobusy goes back to 0, and the next attack press is accepted again.
		yield return new WaitForSeconds(0.25f);
		combobusy=0;
	}
	
	public virtual void FixedUpdate()
	{

		
		CharacterController controller = (CharacterController) GetComponent(typeof(CharacterController));
		
		moveDirection = Vector3.zero;
		
		
		// moveDirection is rebuilt from zero every step, so the fall speed stays a constant
		// gravity units per second and does not build up.
		moveDirection.y = moveDirection.y -gravity;
		
		
		Vector3 moveroot=new Vector3(Input.GetAxis("Horizontal"),0,Input.GetAxis("Vertical"));
		
		if(attack_pressed)
		if(combobusy==0)
		{

			
			if(combo==0)
			{
				animation.Play("atk3");
			}
			
			
			
			
			if(combo==1)
			{
				combobusy=1;
				
				
				// atk3 leads to atk2 and atk2 to atk1; only one of the three is played.
				if(animation.IsPlaying("atk2")){
					animation.Play("atk1");
					
					audio.Play();
				}
				//atk3の最中Bを押した場合
				else if(animation.IsPlaying("atk3")){
					animation.Play("atk2");
					
					
					audio.Play();
				}
				//攻撃中じゃない時Bを押した場合
				else
				{
					// A press while atk1 plays, or with no attack playing, starts the chain again
					// at atk3.
					animation.Play("atk3");
					
					audio.Play();
				}
				
				
			}
			//コンボ入力受付時間
			SendMessage("combowait");
		}
		// The flag is cleared even while combobusy is set, so a press inside that window is
		// dropped.
		attack_pressed=false;
		
		//ここがウォークかアイドルなためにこのメソッドの最後に書くと攻撃中にも上書きしてしまう。
		if(moveroot.magnitude>0.1f)
		{
			// The 0.1 threshold keeps LookRotation away from a near-zero vector, and the player
			// faces the stick direction before walking forward.
			transform.rotation=Quaternion.LookRotation(moveroot);
			
			moveDirection+=transform.forward*speed;
			
			
			
			animation.CrossFade("walk");
		}
		else
		{
			animation.CrossFade("idle");
		}
		
		// Move the controller
		controller.Move(moveDirection *Time.deltaTime);
		
		
		
		
		
		
		//横制限かかってるみたい
		
		
		if (movelimit_x != 0) {
			// After Move, an axis outside ±limit is set back to its value from the last step. For
			// example, with limit 5, tmpx 4.9 and a new x of 5.1, x becomes 4.9. A limit of 0
			// turns the check off, and tmpx is 0 before the first step.
			if (gameObject.transform.position.x >= movelimit_x || gameObject.transform.position.x <= -movelimit_x) {
				float tmpx1 = tmpx;
				Vector3 tmpPos = gameObject.transform.position;
				tmpPos.x = tmpx1;
				gameObject.transform.position = tmpPos;
			}
		}
		
		if (movelimit_y != 0) {
			if (gameObject.transform.position.y >= movelimit_y || gameObject.transform.position.y <= -movelimit_y) {
				float tmpy1 = tmpy;
				Vector3 tmpPos = gameObject.transform.position;
				tmpPos.y = tmpy1;
				gameObject.transform.position = tmpPos;
			}
		}
		
		// 縦 
		if (movelimit_z != 0) {
			if (gameObject.transform.position.z >= movelimit_z || gameObject.transform.position.z <= -movelimit_z) {
				float tmpz1 = tmpz;
				Vector3 tmpPos = gameObject.transform.position;
				
				
				tmpPos.z = tmpz1;
				
				
				gameObject.transform.position = tmpPos;
			}
		}
		
		// These are stored after the clamp, so the next revert restores this step's final
		// position.
		tmpx = gameObject.transform.position.x;
		tmpy = gameObject.transform.position.y;
		tmpz = gameObject.transform.position.z;
		
	}

	public virtual void damage()
	{
		animation.Play("damage");
		
		//ドドンを実行。後ろを打つため、後ろが自分であってるかチェックが必要
		((effect_pattern)GameObject.Find("main").GetComponent(typeof(effect_pattern))).damage_pat2(gameObject);
		
	}


}
