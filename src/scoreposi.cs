using UnityEngine;

/// <summary>
/// Every method here is empty, so adding this component has no effect.
/// </summary>
public class scoreposi : MonoBehaviour {

	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	
	public virtual void Main()
	{
		
	}
}
