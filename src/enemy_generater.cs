/*
 * Spawns enemies from this object's position in timed cycles while is_generate is on. Start waits
 * delay seconds before allowing generation, and Update launches one generate coroutine at a time.
 * Each cycle spawns one enemy of the chosen kind while nownum is above zero, and counts an idle
 * cycle otherwise. With loop set to 1, enough idle cycles refill nownum from maxnum.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class enemy_generater : MonoBehaviour {

	public bool is_generate;
	public string tag_name = "";
	
	public GameObject enemy1_prefab;
	public GameObject enemy2_prefab;
	public GameObject enemy3_prefab;
	public GameObject enemy4_prefab;
	public GameObject enemy5_prefab;
	public int number = 1;
	
	public int hassei_speed = 10;
	public int maxnum = 10;
	public int nownum;
	public int movespeed = 5;
	
	public GameObject ins;
	
	public int loop;
	/// <summary>
	/// Idle cycles needed before a refill. nowcooltime must exceed this value, so the default needs
	/// 11 empty cycles.
	/// </summary>
	private int cooltime = 10;
	private int nowcooltime;
	
	public int posiy;
	
	public int delay;
	
	/// <summary>
	/// cflg is 1 while a generate cycle is running. dflg becomes 1 once the start delay has passed.
	/// </summary>
	private int cflg;
	private int dflg;

	public virtual IEnumerator Start () {
		yield return new WaitForSeconds(delay);
		dflg = 1;
	}

	public virtual void Update () {
	
		// The cflg check stops Update from starting a second cycle while one is still waiting out
		// hassei_speed.
		if(is_generate == true && cflg == 0 && dflg == 1){
			StartCoroutine(generate());
		}
	}
	
	public virtual IEnumerator generate () {
		cflg = 1;
		
		if(0 < nownum){
			// number picks prefab 1 to 5. Any other value spawns nothing but still uses up one of
			// nownum.
			if(number == 1){
			ins = (GameObject)Instantiate(enemy1_prefab, new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y + posiy, this.gameObject.transform.position.z), this.gameObject.transform.rotation);
			((move_pattern)ins.GetComponent(typeof(move_pattern))).speed = movespeed;
			// Sets the instance's name to tag_name; its tag is left unchanged.
			ins.name = tag_name;
			}
			
			if(number == 2){
			ins = (GameObject)Instantiate(enemy2_prefab, new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y + posiy, this.gameObject.transform.position.z), this.gameObject.transform.rotation);
			((move_pattern)ins.GetComponent(typeof(move_pattern))).speed = movespeed;
			ins.name = tag_name;
			}
			
			if(number == 3){
			ins = (GameObject)Instantiate(enemy3_prefab, new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y + posiy, this.gameObject.transform.position.z), this.gameObject.transform.rotation);
			((move_pattern)ins.GetComponent(typeof(move_pattern))).speed = movespeed;
			ins.name = tag_name;
			}
			
			if(number == 4){
			ins = (GameObject)Instantiate(enemy4_prefab, new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y + posiy, this.gameObject.transform.position.z), this.gameObject.transform.rotation);
			((move_pattern)ins.GetComponent(typeof(move_pattern))).speed = movespeed;
			ins.name = tag_name;
			}
			
			if(number == 5){
			ins = (GameObject)Instantiate(enemy5_prefab, new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y + posiy, this.gameObject.transform.position.z), this.gameObject.transform.rotation);
			((move_pattern)ins.GetComponent(typeof(move_pattern))).speed = movespeed;
			ins.name = tag_name;
			}
			
			nownum--;
		}else{
			// Idle cycles count up to the refill, which sets nowcooltime back to 0.
			nowcooltime++;
		}
		
		// With the defaults, once nownum runs out, 11 idle cycles of 10 s each (about 110 s) pass
		// before maxnum enemies are available again.
		if(nowcooltime > cooltime && loop == 1){
			nownum = maxnum;
			nowcooltime = 0;
		}
		
		yield return new WaitForSeconds(hassei_speed);
		cflg = 0;
	}
	
	public virtual void Main () {
		 // nownum is set only here and by the loop refill. While it stays 0, each cycle just
		 // counts idle time.
		 nownum = maxnum;
	}
}
