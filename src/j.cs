/*
 * When the clear_effect coroutine is started, it spawns effect1_prefab at twelve points found by
 * name, in three waves of four spaced 0.4 s apart. Each point object must exist in the scene under
 * its exact name.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class j : MonoBehaviour {

	public GameObject effect1_prefab;

	public virtual void Start () {
	}

	public virtual void Update () {
	}
	
	public virtual IEnumerator clear_effect () {
		// Each spawn copies the position and rotation of the point object found by that name.
		Instantiate(effect1_prefab, GameObject.Find("point1").transform.position, GameObject.Find("point1").transform.rotation);
		Instantiate(effect1_prefab, GameObject.Find("point2").transform.position, GameObject.Find("point2").transform.rotation);
		Instantiate(effect1_prefab, GameObject.Find("point3").transform.position, GameObject.Find("point3").transform.rotation);
		Instantiate(effect1_prefab, GameObject.Find("point4").transform.position, GameObject.Find("point4").transform.rotation);
		
		// The two waits place the second wave at 0.4 s and the third at 0.8 s after the start.
		yield return new WaitForSeconds(0.4f);
		
		Instantiate(effect1_prefab, GameObject.Find("point5").transform.position, GameObject.Find("point5").transform.rotation);
		Instantiate(effect1_prefab, GameObject.Find("point6").transform.position, GameObject.Find("point6").transform.rotation);
		Instantiate(effect1_prefab, GameObject.Find("point7").transform.position, GameObject.Find("point7").transform.rotation);
		Instantiate(effect1_prefab, GameObject.Find("point8").transform.position, GameObject.Find("point8").transform.rotation);
		
		yield return new WaitForSeconds(0.4f);
		
		Instantiate(effect1_prefab, GameObject.Find("point9").transform.position, GameObject.Find("point9").transform.rotation);
		Instantiate(effect1_prefab, GameObject.Find("point10").transform.position, GameObject.Find("point10").transform.rotation);
		Instantiate(effect1_prefab, GameObject.Find("point11").transform.position, GameObject.Find("point11").transform.rotation);
		Instantiate(effect1_prefab, GameObject.Find("point12").transform.position, GameObject.Find("point12").transform.rotation);
	}
	
	public virtual void Main () {
	}
}
