/*
 * Checks the status hp every frame, and the first time it is zero or less runs the death steps
 * once. It drops an item, adds score, starts an effect and a sound on "main" and removes this
 * enemy's shots. It then stops its movement and shooting, plays "down" and starts the "clear"
 * coroutine on main.
 */
using UnityEngine;


public class sayaka_deathcheck : MonoBehaviour {

	
	
	GameObject ins;
	public bool deathflg;
	
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
   is_death();
	}
	

	public virtual void is_death()
	{
		if(((status)gameObject.GetComponent(typeof(status))).hp<=0 &&deathflg==false){
			// Set before the other steps, so later frames skip the whole sequence.
			deathflg=true;
			item_cheak();
			add_score();
			((effect_pattern)GameObject.Find("main").GetComponent(typeof(effect_pattern))).destroy_pat1(gameObject);			
			
			
			GameObject[] temp=GameObject.FindGameObjectsWithTag ("enemyshots");
			
			
			for(var i=0;i<temp.Length;i++)
			{
				// Shots that belong to this enemy carry its instance ID as their name.
				if(temp[i].name ==gameObject.GetInstanceID ().ToString())
					Destroy(temp[i]);
			}
			
			
			((sound_kanri)GameObject.Find("main").GetComponent(typeof(sound_kanri))).audio1();

			Destroy((sayaka_moveanime)gameObject.GetComponent(typeof(sayaka_moveanime)));
		
			
			
			((au)gameObject.GetComponent(typeof(au))).enabled=false;
			
			animation.Stop();
			
			animation.Play("down");
			//シーン遷移
			((e)GameObject.Find("main").GetComponent(typeof(e))).StartCoroutine("clear");
			
		}
	}
	
	public virtual void add_score()
	{
		@global.score+=((status)gameObject.GetComponent(typeof(status))).score;
	}
	
	public virtual void item_cheak()
	{
		// drop_item1 comes before drop_score_item, and with neither set nothing drops.
		if(((status)gameObject.GetComponent(typeof(status))).drop_item1)
			ins=(GameObject)Instantiate(((status)gameObject.GetComponent(typeof(status))).drop_item1, gameObject.transform.position, gameObject.transform.rotation);
		else if(((status)gameObject.GetComponent(typeof(status))).drop_score_item)
			ins=(GameObject)Instantiate(((status)gameObject.GetComponent(typeof(status))).drop_score_item, gameObject.transform.position, gameObject.transform.rotation);
	}
}
