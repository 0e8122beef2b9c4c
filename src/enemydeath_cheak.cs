/*
 * Watches this enemy's status each frame. Once hp drops below 1, it runs the death sequence a
 * single time: drop an item, add score, spawn the destroy effect, remove its shots, play a sound
 * and destroy itself.
 */
using UnityEngine;

[System.Serializable]
public class enemydeath_cheak : MonoBehaviour {
	
	private GameObject ins;
	public int deathflg;

	public virtual void Start () {
	
	}

	public virtual void Update () {
		is_death();
	}
	
	public virtual void is_death () {
		
		// deathflg prevents the sequence from repeating on later frames before Destroy takes
		// effect.
		if(!(((status)this.gameObject.GetComponent(typeof(status))).hp >= 1) && deathflg == 0){
			deathflg = 1;
			item_cheak();
			add_score();
			((effect_pattern)GameObject.Find("main").GetComponent(typeof(effect_pattern))).destroy_pat1(this.gameObject);
			
			//敵が死んだとき、自分の弾を全部消す。
			GameObject[] sinds = GameObject.FindGameObjectsWithTag("enemyshots"); 
			int i; 
			// Shots are matched by comparing their name with this enemy's instance ID as a string.
			for(i=0; i<sinds.Length; ++i) 
			{ 
				if ( sinds[i].name == this.gameObject.GetInstanceID().ToString()) 
				{ 
					Destroy(sinds[i]);
				} 
			}
			
			((sound_kanri)GameObject.Find("main").GetComponent(typeof(sound_kanri))).audio1();
			Destroy(this.gameObject);
		}
	}
	
	public virtual void add_score () {
		@global.score += ((status)this.gameObject.GetComponent(typeof(status))).score;
	}
	
	public virtual void item_cheak () {
		//アイテムを持っていたら出す
		if(((status)this.gameObject.GetComponent(typeof(status))).drop_item1){
			ins = (GameObject)Instantiate(((status)this.gameObject.GetComponent(typeof(status))).drop_item1, this.gameObject.transform.position, this.gameObject.transform.rotation);
		}else if(((status)this.gameObject.GetComponent(typeof(status))).drop_score_item){
			ins = (GameObject)Instantiate(((status)this.gameObject.GetComponent(typeof(status))).drop_score_item, this.gameObject.transform.position, this.gameObject.transform.rotation);
		}
	}
	
	public virtual void Main () {
	}
}
