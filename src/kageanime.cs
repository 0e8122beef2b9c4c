/*
 * Starts the inori animation clip at half its normal speed when the object starts.
 */
using UnityEngine;

[System.Serializable]
public class kageanime : MonoBehaviour {

	public virtual void Start () {
		animation["inori"].speed = 0.5f;
		animation.Play("inori");
	}
	
	public virtual void Update () {
	}
	
	public virtual void Main () {
	}
}
