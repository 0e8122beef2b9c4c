/*
 * Runs the clear scene. It shows message 2 at start, then counts Fire1 presses: the third plays a
 * sound, and the fifth grows the mahoujin object. When growth ends it starts the clear effects,
 * and the ninth press enables score entry.
 */
using UnityEngine;

[System.Serializable]
public class clearscene : MonoBehaviour {

	public int num;
	public int ismahoujin;
	
	public virtual void Start (){
		StartCoroutine(((message_scene)GameObject.Find("message_text").GetComponent(typeof(message_scene))).setmessage(2));
	}
	
	public virtual void Update () {
		if(Input.GetButtonDown("Fire1")){
			num++;
			if(num == 3) ((sound_kanri)GameObject.Find("main").GetComponent(typeof(sound_kanri))).audio2();
			if(num == 5) ismahoujin = 1;
		}
		
		if(ismahoujin == 1){
			// Widens x and z by 0.005 per frame until x reaches 0.67023, so from x 0.6 it takes 15
			// frames. The else branch runs once, because it sets ismahoujin to 2.
			if(!(GameObject.Find("mahoujin").transform.localScale.x >= 0.67023f)){
				GameObject.Find("mahoujin").transform.localScale = new Vector3(GameObject.Find("mahoujin").transform.localScale.x + 0.005f, GameObject.Find("mahoujin").transform.localScale.y, GameObject.Find("mahoujin").transform.localScale.z);
				GameObject.Find("mahoujin").transform.localScale = new Vector3(GameObject.Find("mahoujin").transform.localScale.x, GameObject.Find("mahoujin").transform.localScale.y, GameObject.Find("mahoujin").transform.localScale.z + 0.005f);
			}else{
				StartCoroutine(((j)GameObject.Find("clear_effect").GetComponent(typeof(j))).clear_effect());
				Destroy(GameObject.Find("NightmareSkullPlacer"));
				ismahoujin = 2;
			}
		}
		
		// Checked every frame, so both components are enabled while num is 9. Later presses push
		// num past 9 but do not disable them.
		if(num == 9){
			((php)this.gameObject.GetComponent(typeof(php))).enabled = true;
			((gui_inputscore2)this.gameObject.GetComponent(typeof(gui_inputscore2))).enabled = true;
		}
	}
	
	public virtual void Main () {
	}
}
