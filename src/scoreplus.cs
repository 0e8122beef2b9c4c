using UnityEngine;

/// <summary>
/// Writes the global score into the GUIText named "score" every frame.
/// </summary>
public class scoreplus : MonoBehaviour {

	// Use this for initialization
	public virtual void Start()
	{
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
		// GameObject.Find searches the scene by name each frame.
		GameObject.Find("score").guiText.text=@global.score.ToString();
		
	}
		
		public virtual void Main()
		{
		
		}
}
