/*
 * Moves this character toward a target in one of two modes. Mode 1 chases the object named
 * "usuba": it turns and dashes at speed units per second and waits once within distance. Entering
 * a trigger named "roominchk" switches to mode 2, which walks to that room's "inoripoint" child
 * and plays inori at half speed on arrival.
 */
using System;
using UnityEngine;

[Serializable]
public class kagerou_targetpointmove : MonoBehaviour
{
	public int mode;

	public GameObject target;

	public int distance;

	public int speed;

	public kagerou_targetpointmove()
	{
		mode = 1;
		distance = 1;
		speed = 4;
	}

	public virtual void Start()
	{
	}

	public virtual void OnTriggerEnter(Collider hit)
	{
		if (hit.gameObject.name == "roominchk")
		{
			mode = 2;
			target = hit.transform.parent.Find("inoripoint").gameObject;
		}
	}

	public virtual void Update()
	{
		if (mode == 1)
		{
			target = GameObject.Find("usuba");
			if (target)
			{
				// The negated test is true when the character is closer than distance: with
				// distance 1, being 0.5 away stops the dash.
				if (!(distance <= Vector3.Distance(base.transform.position, target.transform.position)))
				{
					base.transform.rotation = Quaternion.Slerp(base.transform.rotation, Quaternion.LookRotation(target.transform.position - base.transform.position), Time.deltaTime * 5);
					animation.Stop("dash");
					animation.Play("wait");
				}
				else
				{
					animation.Play("dash");
					base.transform.rotation = Quaternion.Slerp(base.transform.rotation, Quaternion.LookRotation(target.transform.position - base.transform.position), Time.deltaTime * 5);
					// Moves along its own forward axis, which the Slerp above turns toward the
					// target, at 4 units per second with the default speed.
					base.transform.position = base.transform.position + base.transform.forward * Time.deltaTime * speed;
				}
			}
		}
		if (mode == 2 && target)
		{
			if (!(distance <= Vector3.Distance(base.transform.position, target.transform.position)))
			{
				animation.Stop("dash");
				animation["inori"].speed = 0.5f;
				animation.Play("inori");
			}
			else
			{
				animation.Play("dash");
				base.transform.rotation = Quaternion.Slerp(base.transform.rotation, Quaternion.LookRotation(target.transform.position - base.transform.position), Time.deltaTime * 5);
				base.transform.position = base.transform.position + base.transform.forward * Time.deltaTime * speed;
			}
		}
	}

	public virtual void Main()
	{
	}
}
