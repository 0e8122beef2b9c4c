/*
 * Switches enemy generation on or off for every object named enemy_generator within this floor's
 * hierarchy. It can also destroy the floor together with all its children.
 */
using UnityEngine;

[System.Serializable]
public class floorkanriscript : MonoBehaviour {
	
	public virtual void Start () {
	}

	public virtual void Update () {
	}

	public virtual void enemy_generate_on () {
		// The search covers this object and its active children, matching by name only.
		Component[] enemy_generaters = this.gameObject.GetComponentsInChildren(typeof(Transform));
		
		foreach(Transform generator in enemy_generaters){
			if(generator.name == "enemy_generator"){
				((enemy_generater)generator.GetComponent(typeof(enemy_generater))).is_generate = true;
			}
		}
	}
	
	public virtual void enemy_generate_off () {
		Component[] enemy_generaters = this.gameObject.GetComponentsInChildren(typeof(Transform));
		
		foreach(Transform generator in enemy_generaters){
			if(generator.name == "enemy_generator"){
				((enemy_generater)generator.GetComponent(typeof(enemy_generater))).is_generate = false;
			}
		}
	}
	
	public virtual void destroy_floor () {
		Destroy(this.gameObject);
	}
	
	public virtual void Main () {
	}

}
