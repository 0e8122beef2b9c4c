/*
 * Spawns shot objects for a player or enemy unit and moves them every frame. The player fires on
 * Fire1 or Z, after its power level in status picks damage, speed, range and pattern. An enemy
 * instead fires from the Start loop every interval seconds. Each shot is tagged with
 * shots_tag_name and named with the owner's instance ID, which lets shot_move_line find each
 * unit's own shots, advance them and destroy those too far away. Main fills in the circle defaults
 * and picks the tag from isplayer.
 */
using System;
using UnityEngine;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class au : MonoBehaviour
{
	public bool isplayer = true;

	public bool is_autointerval = true;

	public float interval = 1f;

	public object player_nowpower;

	public object player_maxpower;

	public GameObject shot1_prefab;

	public GameObject shotpoint;

	public GameObject shotpoint1;

	public GameObject shotpoint11;

	public string shots_tag_name = "playershots";

	public GameObject target;

	public bool tuiseki_flg;

	public int tuiseki_time = 1;

	public object rot;

	public GameObject ins;

	public float shot_speed = 0.5f;

	public bool kasokudo;

	public float shot_damage = 1f;

	/// <summary>
	/// Distance is measured from the unit, not from the shot's spawn point.
	/// </summary>
	public int shot_remove_distance = 10;

	private int shot_flg;

	/// <summary>
	/// Chooses the pattern in shot_mode: 1 is single, 2 to 8 are circles and 10 is three-way; any
	/// other value fires nothing.
	/// </summary>
	public int mode = 1;

	public int shot_max;

	public float angle;

	public float speed;

	public float radius;

	public GameObject firstpos;

	public float kakudo;

	public float kakudo_chosei;

	public IEnumerator Start()
	{
		// Needs a live object tagged player with a status component; the int is stored boxed in an
		// object field.
		player_maxpower = ((status)GameObject.FindWithTag("player").GetComponent(typeof(status))).player_maxpower;
		// The wait is yielded even when nothing fires, so toggling isplayer or is_autointerval
		// takes effect at the next tick.
		while (true)
		{
			if (!(isplayer) && is_autointerval)
			{
				shot_mode();
			}
			yield return new WaitForSeconds(interval);
		}
	}

	public virtual void Update()
	{
		if (isplayer)
		{
			if (Input.GetButtonDown("Fire1") || Input.GetKeyDown("z"))
			{
				player_change_shotmode();
				shot_mode();
			}
		}
		shot_move_line();
	}

	public virtual void shot()
	{
	}

	public virtual void player_change_shotmode()
	{
		player_nowpower = ((status)GameObject.FindWithTag("player").GetComponent(typeof(status))).nowpower;
		// Power values outside 0 to 5 leave all shot settings as they were. For 0 the mode becomes
		// 0, which shot_mode does not handle, so fire spawns nothing. Example: power 3 gives
		// damage 1, speed 4.5, range 5 and the three-way pattern.
		if (RuntimeServices.EqualityOperator(player_nowpower, 0))
		{
			mode = 0;
		}
		if (RuntimeServices.EqualityOperator(player_nowpower, 1))
		{
			shot_damage = 0.3f;
			shot_speed = 2.5f;
			shot_remove_distance = 2;
			mode = 1;
		}
		if (RuntimeServices.EqualityOperator(player_nowpower, 2))
		{
			shot_damage = 0.6f;
			shot_speed = 3.5f;
			shot_remove_distance = 4;
			mode = 1;
		}
		if (RuntimeServices.EqualityOperator(player_nowpower, 3))
		{
			shot_damage = 1f;
			shot_speed = 4.5f;
			shot_remove_distance = 5;
			mode = 10;
		}
		if (RuntimeServices.EqualityOperator(player_nowpower, 4))
		{
			shot_damage = 1.5f;
			shot_speed = 5.5f;
			shot_remove_distance = 5;
			mode = 3;
		}
		if (RuntimeServices.EqualityOperator(player_nowpower, 5))
		{
			shot_damage = 3f;
			shot_speed = 6.5f;
			shot_remove_distance = 6;
			mode = 5;
		}
	}

	public virtual void shot_mode()
	{
		// Circle modes set the count and the angular step in radians before spawning; for example,
		// mode 3 places 6 shots 1 radian apart, at 0 to 5 radians.
		if (mode == 1)
		{
			shot_set_normal();
		}
		if (mode == 2)
		{
			shot_max = 3;
			speed = 1.44f;
			kakudo_chosei = 80f;
			shot_set_circle();
		}
		if (mode == 3)
		{
			shot_max = 6;
			speed = 1f;
			kakudo_chosei = 80f;
			shot_set_circle();
		}
		if (mode == 4)
		{
			shot_max = 10;
			speed = 2.83f;
			kakudo_chosei = 80f;
			shot_set_circle();
		}
		if (mode == 5)
		{
			shot_max = 14;
			speed = 1.44f;
			kakudo_chosei = 80f;
			shot_set_circle();
		}
		if (mode == 6)
		{
			shot_max = 3;
			speed = 1.5f;
			kakudo_chosei = -80f;
			shot_set_circle();
		}
		if (mode == 7)
		{
			shot_max = 10;
			speed = 1.7f;
			kakudo_chosei = -80f;
			shot_set_circle();
		}
		if (mode == 8)
		{
			shot_max = 16;
			speed = 1.1f;
			kakudo_chosei = -80f;
			shot_set_circle();
		}
		if (mode == 10)
		{
			shot_set_3way();
		}
	}

	public virtual void shot_move_line()
	{
		// All shots with the tag are processed, but each unit moves only its own shots, those whose
		// name is its instance ID.
		GameObject[] shots = GameObject.FindGameObjectsWithTag(shots_tag_name);
		string owner_id = gameObject.GetInstanceID().ToString();
		for (int i = 0; i < shots.Length; i++)
		{
			// A new move coroutine starts for every own shot on every frame, so homing shots collect
			// one coroutine per frame.
			if (owner_id == shots[i].name)
			{
				StartCoroutine_Auto(move_pattern1(shots[i]));
			}
			// For the player, any tagged shot beyond range is destroyed, whatever its owner; for
			// an enemy, only its own shots are.
			if (isplayer && !(Vector3.Distance(shots[i].transform.position, gameObject.transform.position) <= shot_remove_distance))
			{
				UnityEngine.Object.Destroy(shots[i]);
			}
			if (!(isplayer) && !(Vector3.Distance(shots[i].transform.position, gameObject.transform.position) <= shot_remove_distance) && owner_id == shots[i].name)
			{
				UnityEngine.Object.Destroy(shots[i]);
			}
		}
	}

	/// <summary>
	/// Moves a shot one step and, unless it is homing, finishes in the same frame. Without kasokudo
	/// the shot advances shot_speed units per second along its forward axis with y held; for
	/// example, 2.5 at 60 fps is about 0.042 per frame. With kasokudo it pushes through the
	/// rigidbody, which the shot must have.
	/// </summary>
	public virtual IEnumerator move_pattern1(GameObject gobj)
	{
		if (gobj)
		{
			if (!(kasokudo))
			{
				float tmp = gobj.transform.position.y;
				gobj.transform.position = gobj.transform.position + gobj.transform.forward * Time.deltaTime * shot_speed;
				Vector3 position = gobj.transform.position;
				position.y = tmp;
				gobj.transform.position = position;
			}
			if (kasokudo)
			{
				gobj.rigidbody.AddForce(gobj.transform.forward * shot_speed, ForceMode.Acceleration);
			}
			// Homing turns the shot toward target at a rate scaled by shot_speed, then waits
			// tuiseki_time seconds and destroys the shot if it still exists.
			if (tuiseki_flg)
			{
				rot = Quaternion.LookRotation(target.transform.position - gobj.transform.position);
				gobj.transform.rotation = Quaternion.Slerp(gobj.transform.rotation, (Quaternion)rot, Time.deltaTime * shot_speed);
				yield return new WaitForSeconds(tuiseki_time);
				if (gobj)
				{
					UnityEngine.Object.Destroy(gobj);
				}
			}
		}
	}

	public virtual void shot_set_normal()
	{
		// The tag and owner-id name let shot_move_line move the shot; shotpower is copied from
		// this unit's status shot_atk for hit handling.
		ins = (GameObject)UnityEngine.Object.Instantiate(shot1_prefab, shotpoint.transform.position, shotpoint.transform.rotation);
		ins.tag = shots_tag_name;
		((shot_hithantei)ins.GetComponent(typeof(shot_hithantei))).shotpower = ((status)gameObject.GetComponent(typeof(status))).shot_atk;
		ins.name = gameObject.GetInstanceID().ToString();
	}

	public virtual void shot_set_3way()
	{
		ins = (GameObject)UnityEngine.Object.Instantiate(shot1_prefab, shotpoint.transform.position, shotpoint.transform.rotation);
		ins.tag = shots_tag_name;
		((shot_hithantei)ins.GetComponent(typeof(shot_hithantei))).shotpower = ((status)gameObject.GetComponent(typeof(status))).shot_atk;
		ins.name = gameObject.GetInstanceID().ToString();
		ins = (GameObject)UnityEngine.Object.Instantiate(shot1_prefab, shotpoint1.transform.position, shotpoint1.transform.rotation);
		ins.tag = shots_tag_name;
		((shot_hithantei)ins.GetComponent(typeof(shot_hithantei))).shotpower = ((status)gameObject.GetComponent(typeof(status))).shot_atk;
		ins.name = gameObject.GetInstanceID().ToString();
		ins = (GameObject)UnityEngine.Object.Instantiate(shot1_prefab, shotpoint11.transform.position, shotpoint11.transform.rotation);
		ins.tag = shots_tag_name;
		((shot_hithantei)ins.GetComponent(typeof(shot_hithantei))).shotpower = ((status)gameObject.GetComponent(typeof(status))).shot_atk;
		ins.name = gameObject.GetInstanceID().ToString();
	}

	public virtual void shot_set_circle()
	{
		angle = 0f;
		firstpos = gameObject;
		int i = 0;
		while (i < shot_max)
		{
			// Spawns on a circle of the given radius around the unit, 0.3 above it; with a radius
			// of 0 all shots share one point.
			ins = (GameObject)UnityEngine.Object.Instantiate(shot1_prefab, new Vector3(firstpos.transform.position.x + Mathf.Cos(angle) * radius, firstpos.transform.position.y + 0.3f, firstpos.transform.position.z + Mathf.Sin(angle) * radius), firstpos.transform.rotation);
			ins.tag = shots_tag_name;
			((shot_hithantei)ins.GetComponent(typeof(shot_hithantei))).shotpower = ((status)gameObject.GetComponent(typeof(status))).shot_atk;
			ins.name = gameObject.GetInstanceID().ToString();
			// Converts to degrees using 3.14 for pi; for example, angle 1 gives about 57.3, so the
			// heading y is -57.3 + 80 = 22.7.
			kakudo = angle * 180 / 3.14f;
			Vector3 angles = ins.transform.eulerAngles;
			angles.y = -kakudo + kakudo_chosei;
			ins.transform.eulerAngles = angles;
			angle += speed;
			i++;
		}
	}

	/// <summary>
	/// Advances like move_pattern1 and adds the frame's change of sin(6t)/10 to x, so the total x
	/// offset traces a sine with amplitude 0.1 and a period of about 1.05 seconds.
	/// </summary>
	public virtual void move_pattern10(GameObject gobj)
	{
		gobj.transform.position = gobj.transform.position + gobj.transform.forward * Time.deltaTime * shot_speed;
		Vector3 position = gobj.transform.position;
		position.x += (Mathf.Sin(Time.time * 6f) - Mathf.Sin((Time.time - Time.deltaTime) * 6f)) / 10f;
		gobj.transform.position = position;
	}

	public virtual void Main()
	{
		// Sets up a 20-shot ring 0.37 radians apart; shot_mode overwrites the count, step and
		// offset for modes 2 to 8 but keeps this radius.
		shot_max = 20;
		speed = 0.37f;
		kakudo_chosei = 80f;
		radius = 0.1f;
		if (isplayer)
		{
			shots_tag_name = "playershots";
		}
		if (!(isplayer))
		{
			shots_tag_name = "enemyshots";
		}
	}
}
