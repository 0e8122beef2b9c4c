/*
 * Provides shared visual helpers. Fade coroutines show a GUI text or renderer, fade it in, hold it
 * and fade it out. One-line spawners place an effect prefab at a given object's position and
 * rotation. A separate method shakes the camera. Callers run the fade methods through
 * StartCoroutine, and the spawners keep no reference to what they create.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class effect_pattern : MonoBehaviour {

	public GameObject damageeffect1_prefab;
	public GameObject damageeffect2_prefab;
	public GameObject destroy_effect_prefab1;
	public GameObject success_effect_prefab1;
	public GameObject powerup_effect_prefab;

	public virtual void Start () {
	}

	public virtual void Update () {
	}

	public virtual IEnumerator fadeinout_text (GameObject gobj){
		gobj.guiText.enabled = true;
		iTween.FadeFrom(gobj, 0, 0.8f);
        // FadeFrom starts without blocking, so the 0.8 s fade-in falls inside this 2 s wait. The
        // text stays enabled about 2.8 s in total, versus 6.8 s for the long variant and 5.8 s for
        // fadeinout_obj.
        yield return new WaitForSeconds(2);
        iTween.FadeTo(gobj, 0, 0.8f);
        yield return new WaitForSeconds(0.8f);
        gobj.guiText.enabled = false;
	}
	
	public virtual IEnumerator fadeinout_text_long (GameObject gobj){
		gobj.guiText.enabled = true;
		iTween.FadeFrom(gobj, 0, 0.8f);
        yield return new WaitForSeconds(6);
        iTween.FadeTo(gobj, 0, 0.8f);
        yield return new WaitForSeconds(0.8f);
        gobj.guiText.enabled = false;
	}
	
	public virtual IEnumerator fadeinout_obj (GameObject gobj){
		gobj.renderer.enabled = true;
		iTween.FadeFrom(gobj, 0, 0.8f);
        yield return new WaitForSeconds(5);
        iTween.FadeTo(gobj, 0, 0.8f);
        yield return new WaitForSeconds(0.8f);
        gobj.renderer.enabled = false;
	}
	
	//通常のダメージエフェクトを発生させる関数
	public virtual void damage_pat1 (GameObject gobj){
		Instantiate(damageeffect1_prefab, gobj.transform.position, gobj.transform.rotation);
	}
	
	//別のダメージエフェクトを発生させる関数
	public virtual void damage_pat2 (GameObject gobj){
		Instantiate(damageeffect2_prefab, gobj.transform.position, gobj.transform.rotation);
	}
	
	//敵が破壊されたときのエフェクトを発生させる関数
	public virtual void destroy_pat1 (GameObject gobj){
		Instantiate(destroy_effect_prefab1, gobj.transform.position, gobj.transform.rotation);
	}
	
	//成功時のエフェクト
	public virtual void success_effect (GameObject gobj){
		Instantiate(success_effect_prefab1, gobj.transform.position, gobj.transform.rotation);
	}
	
	//パワーアップ時のエフェクト
	public virtual void powerup_effect (GameObject gobj){
		Instantiate(powerup_effect_prefab, gobj.transform.position, gobj.transform.rotation);
	}
	
	//メインカメラを振動させる
	public virtual void shakecamera (){
		// Shakes the object named Main Camera by up to 0.7 on each axis for 0.5 s.
		iTween.ShakePosition(GameObject.Find("Main Camera"), new Vector3(0.7f, 0.7f, 0.7f), 0.5f);
	}
	
	public virtual void Main () {
	}
}
