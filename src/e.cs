/*
 * Shows the message_clear text, fades it in and out over 0.8 s each with a 2 s wait between, then
 * loads the clear scene. Start only yields every frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class e : MonoBehaviour {

	public virtual void Update () {
	}
	
	public virtual IEnumerator Start (){
		for (;;){
			yield return null;
		}
	}

	public virtual IEnumerator clear (){
		GameObject.Find("message_clear").guiText.enabled = true;
		iTween.FadeFrom(GameObject.Find("message_clear"), 0, 0.8f);
        yield return new WaitForSeconds(2);
        iTween.FadeTo(GameObject.Find("message_clear"), 0, 0.8f);
        yield return new WaitForSeconds(0.8f);
		Application.LoadLevel("clear");
	}
	
	public virtual void Main () {
	}
}
