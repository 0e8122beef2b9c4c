/*
 * Prints a console message every frame while @global.gameover equals 1.
 */
using UnityEngine;

[System.Serializable]
public class gameover : MonoBehaviour {

	public virtual void Start () {
	
	}

	public virtual void Update () {
		if(@global.gameover == 1){
			print("gameover");
		}
	}
	
	public virtual void Main () {
	}
}
