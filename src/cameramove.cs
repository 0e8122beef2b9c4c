/*
 * Keeps a camera trailing the target object each frame, with the placement chosen by the pattern
 * number. Pattern 10 holds the current offsets and pitch and does not turn the camera. Patterns 0
 * to 5 first overwrite x_plus, y_plus and z_plus with their own presets. They then snap x and z to
 * the target plus offset, ease y toward it, and call myLookAt to turn the camera toward the
 * target. Any other pattern value leaves the camera where it is.
 */
using UnityEngine;

[System.Serializable]
public class cameramove : MonoBehaviour {

	public GameObject target;
	public int pattern;
	public float x_plus;
	public float y_plus;
	public float z_plus;
	public float x_rot;
	/// <summary>
	/// Slerp rate for myLookAt. At 5 with a 0.02 s frame, the rotation covers 10% of the remaining
	/// turn each frame.
	/// </summary>
	public float camSpeed = 5.0f;
	/// <summary>
	/// Holds the latest look rotation as a boxed Quaternion, which myLookAt casts back before use.
	/// </summary>
	public object rot;
	/// <summary>
	/// Per-second easing rates for each axis. Multiplied by Time.deltaTime, they give the fraction
	/// of the gap closed in one frame.
	/// </summary>
	public float x_waittime = 4;
	public float y_waittime = 15;
	public float z_waittime = 4;
	
	public virtual void Start () {
		// Adds x_rot to the editor pitch once. Afterwards only pattern 10 applies x_rot, and it
		// sets the pitch outright instead of adding to it.
		transform.eulerAngles = new Vector3(x_rot + transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z);
	}
	
	/// <summary>
	/// Runs after all Update calls, so the camera uses the target's position for this frame. The
	/// pattern blocks are separate ifs, but a given pattern value matches at most one of them.
	/// </summary>
	public virtual void LateUpdate () {
		if(pattern == 10){
			transform.eulerAngles = new Vector3(x_rot, transform.eulerAngles.y, transform.eulerAngles.z);
			transform.position = new Vector3(target.transform.position.x + x_plus, transform.position.y, transform.position.z);
			transform.position = new Vector3(transform.position.x, target.transform.position.y + y_plus, transform.position.z);
			transform.position = new Vector3(transform.position.x, transform.position.y, target.transform.position.z + z_plus);
		}
		
		if(pattern == 0){
			x_plus = 0;
			y_plus = 4.8f;
			z_plus = -2.5f;
			
			transform.position = new Vector3(target.transform.position.x + x_plus, transform.position.y, transform.position.z);
			// Eases y toward target y plus y_plus. With y_waittime 15 and a 0.02 s frame, t is
			// 0.3, so a 1.0 gap shrinks to 0.7 this frame. LerpAngle treats the values as angles,
			// which gives the same result as a plain lerp while the gap is under 180.
			transform.position = new Vector3(transform.position.x, Mathf.LerpAngle(transform.position.y,target.transform.position.y + y_plus,y_waittime * Time.deltaTime), transform.position.z);
			transform.position = new Vector3(transform.position.x, transform.position.y, target.transform.position.z + z_plus);
			myLookAt();
		}
		
		if(pattern == 1){
			x_plus = 0;
			y_plus = 0;
			z_plus = -4.8f;
			
			transform.position = new Vector3(target.transform.position.x + x_plus, transform.position.y, transform.position.z);
			transform.position = new Vector3(transform.position.x, Mathf.LerpAngle(transform.position.y,target.transform.position.y + y_plus,y_waittime * Time.deltaTime), transform.position.z);
			// Only pattern 1 also eases z instead of snapping it, so the camera settles 4.8 behind
			// the target gradually.
			transform.position = new Vector3(transform.position.x, transform.position.y, Mathf.LerpAngle(transform.position.z,target.transform.position.z + z_plus,z_waittime * Time.deltaTime));
			myLookAt();
		}
		
		if(pattern == 2){
			x_plus = 0;
			y_plus = 2.0f;
			z_plus = -4.37f;
			x_rot = 24;
			
			transform.position = new Vector3(target.transform.position.x + x_plus, transform.position.y, transform.position.z);
			transform.position = new Vector3(transform.position.x, Mathf.LerpAngle(transform.position.y,target.transform.position.y + y_plus,y_waittime * Time.deltaTime), transform.position.z);
			transform.position = new Vector3(transform.position.x, transform.position.y, target.transform.position.z + z_plus);
			myLookAt();
		}
		
		if(pattern == 3){
			x_plus = 0;
			y_plus = 1.0f;
			z_plus = -3.37f;
			
			transform.position = new Vector3(target.transform.position.x + x_plus, transform.position.y, transform.position.z);
			transform.position = new Vector3(transform.position.x, Mathf.LerpAngle(transform.position.y,target.transform.position.y + y_plus,y_waittime * Time.deltaTime), transform.position.z);
			transform.position = new Vector3(transform.position.x, transform.position.y, target.transform.position.z + z_plus);
			myLookAt();
		}
		
		if(pattern == 5){
			x_plus = 0;
			y_plus = -3;
			z_plus = -3.37f;
			
			transform.position = new Vector3(target.transform.position.x + x_plus, transform.position.y, transform.position.z);
			transform.position = new Vector3(transform.position.x, Mathf.LerpAngle(transform.position.y,target.transform.position.y + y_plus,y_waittime * Time.deltaTime), transform.position.z);
			transform.position = new Vector3(transform.position.x, transform.position.y, target.transform.position.z + z_plus);
			myLookAt();
		}
		
		if(pattern == 4){
			x_plus = 0;
			y_plus = 0;
			z_plus = -3.37f;
			
			transform.position = new Vector3(target.transform.position.x + x_plus, transform.position.y, transform.position.z);
			transform.position = new Vector3(transform.position.x, Mathf.LerpAngle(transform.position.y,target.transform.position.y + y_plus,y_waittime * Time.deltaTime), transform.position.z);
			transform.position = new Vector3(transform.position.x, transform.position.y, target.transform.position.z + z_plus);
			myLookAt();
		}
	}
	
	public virtual void myLookAt () {
		rot = Quaternion.LookRotation(target.transform.position - transform.position);
		transform.rotation = Quaternion.Slerp(transform.rotation, (Quaternion)rot, Time.deltaTime * camSpeed);
	}
	
	public virtual void myLookAt_X () {
		// Eases only x toward the target's own x and ignores x_plus. myLookAt_Z likewise ignores
		// z_plus, while myLookAt_Y keeps y_plus.
		transform.position = new Vector3(Mathf.LerpAngle(transform.position.x,target.transform.position.x,x_waittime * Time.deltaTime), transform.position.y, transform.position.z);
	}
	
	public virtual void myLookAt_Y () {
		transform.position = new Vector3(transform.position.x, Mathf.LerpAngle(transform.position.y,target.transform.position.y + y_plus,y_waittime * Time.deltaTime), transform.position.z);
	}
	
	public virtual void myLookAt_Z () {
		transform.position = new Vector3(transform.position.x, transform.position.y, Mathf.LerpAngle(transform.position.z,target.transform.position.z,z_waittime * Time.deltaTime));
	}
	
	public virtual void Main () {
	}
}
