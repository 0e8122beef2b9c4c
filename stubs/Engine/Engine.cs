// Engine stand-in (Unity is the host and is not rebuilt): the scene, the frame, messages by name,
// coroutines, deferred Destroy, Instantiate, level loading and the plain physics step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		internal const float FrameTime = 1f / 60f;
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Object> pendingDestroy = new List<Object>();
		static readonly Dictionary<(Collider, Collider), bool> contacts = new Dictionary<(Collider, Collider), bool>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		internal static readonly List<string> log = new List<string>();
		internal static int frame;
		internal static string level = "", pendingLevel;
		internal static bool quit;

		internal static readonly HashSet<string> down = new HashSet<string>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static (float, float)? click;
		internal static string typed = "";
		internal static List<StandIn.GuiCall> gui = new List<StandIn.GuiCall>();

		internal static void Reset(string levelName)
		{
			Unload();
			builders.Clear();
			log.Clear();
			frame = 0;
			level = levelName;
			pendingLevel = null;
			quit = false;
			down.Clear();
			axes.Clear();
			click = null;
			typed = "";
			gui = new List<StandIn.GuiCall>();
			Random.source = new System.Random(1);
		}

		static void Unload()
		{
			foreach (var g in scene.ToArray()) Kill(g);
			coroutines.Clear();
			pendingDestroy.Clear();
			contacts.Clear();
		}

		internal static void Log(string line)
		{
			log.Add(line);
			Console.WriteLine(line);
		}

		internal static IEnumerable<GameObject> Live() => scene.Where(g => g.active && !g.destroyed);

		internal static void Frame()
		{
			StartPending();
			// FixedUpdate runs exactly once a frame here, where Unity runs it zero or more times a
			// frame to keep a fixed timestep.
			Each("FixedUpdate");
			PhysicsStep();
			StartPending();
			Each("Update");
			ResumeCoroutines();
			Each("LateUpdate");
			gui = new List<StandIn.GuiCall>();
			GUI.groups.Clear();
			// OnGUI is called once a frame here; Unity calls it once per GUI event, several times
			// a frame.
			Each("OnGUI");
			while (pendingDestroy.Count > 0)
			{
				var batch = pendingDestroy.ToArray();
				pendingDestroy.Clear();
				foreach (var o in batch) Kill(o);
			}
			if (pendingLevel != null)
			{
				Unload();
				level = pendingLevel;
				pendingLevel = null;
				if (builders.TryGetValue(level, out var build)) build();
			}
			frame++;
			down.Clear();
			click = null;
			typed = "";
		}

		static IEnumerable<Behaviour> Behaviours() =>
			scene.ToArray().SelectMany(g => g.components.ToArray()).OfType<Behaviour>()
				.Where(b => b.enabled && !b.destroyed && b.owner.active && !b.owner.destroyed);

		/// <summary>Main, then Start (a coroutine when it returns IEnumerator), for behaviours not yet started.</summary>
		static void StartPending()
		{
			// No Awake or OnEnable is ever sent here, unlike Unity.
			foreach (var b in Behaviours().Where(b => !b.started))
			{
				b.started = true;
				Call(b, "Main", null);
				if (Call(b, "Start", null) is IEnumerator routine) StartCoroutine((MonoBehaviour)b, routine);
			}
		}

		static void Each(string method)
		{
			foreach (var b in Behaviours().Where(b => b.started)) Call(b, method, null);
		}

		static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out var m))
			{
				for (var t = type; m == null && t != null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
				methods[(type, name)] = m;
			}
			return m;
		}

		static object Call(Component c, string name, object arg)
		{
			var m = Method(c.GetType(), name);
			if (m == null) return null;
			var ps = m.GetParameters();
			if (ps.Length == 1 && arg != null && !ps[0].ParameterType.IsInstanceOfType(arg))
				arg = Convert.ChangeType(arg, ps[0].ParameterType);
			try
			{
				return m.Invoke(c, ps.Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				LogException(e.InnerException);
				return null;
			}
		}

		static void LogException(Exception e) => Log($"{e.GetType().Name}: {e.Message}");

		/// <summary>Calls the method on every script of the object that has it; false when none has.</summary>
		internal static bool Send(GameObject g, string name, object arg)
		{
			bool received = false;
			foreach (var b in g.components.OfType<MonoBehaviour>().ToArray())
			{
				if (Method(b.GetType(), name) == null) continue;
				received = true;
				if (Call(b, name, arg) is IEnumerator routine) StartCoroutine(b, routine);
			}
			return received;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine(owner, routine);
			Step(co);
			if (!co.done) coroutines.Add(co);
			return co;
		}

		static void Step(Coroutine co)
		{
			while (co.stack.Count > 0)
			{
				var top = co.stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					LogException(e);
					break;
				}
				if (!more)
				{
					co.stack.Pop();
					continue;
				}
				if (top.Current is IEnumerator nested)
				{
					co.stack.Push(nested);
					continue;
				}
				co.waitingFor = top.Current;
				co.yieldFrame = frame;
				if (top.Current is WaitForSeconds w) co.resumeTime = Time.time + (double)w.seconds;
				return;
			}
			co.done = true;
		}

		static bool Ready(Coroutine co) => frame > co.yieldFrame && co.waitingFor switch
		{
			WaitForSeconds _ => Time.time >= co.resumeTime - 1e-5,
			WWW www => www.isDone,
			Coroutine other => other.done,
			_ => true,
		};

		static void ResumeCoroutines()
		{
			foreach (var co in coroutines.ToArray())
			{
				var owner = co.owner;
				if (!Object.Alive(owner) || !Object.Alive(owner.owner) || !owner.owner.active) co.done = true;
				else if (Ready(co)) Step(co);
			}
			coroutines.RemoveAll(co => co.done);
		}

		internal static void Destroy(Object o)
		{
			if (Object.Alive(o)) pendingDestroy.Add(o);
		}

		static void Kill(Object o)
		{
			if (o.destroyed) return;
			// No OnDestroy message is sent to destroyed scripts here, unlike Unity.
			o.destroyed = true;
			if (o is Component c)
			{
				c.owner.components.Remove(c);
				return;
			}
			var g = (GameObject)o;
			foreach (var child in g.transform.children.ToArray()) Kill(child.gameObject);
			foreach (var part in g.components) part.destroyed = true;
			g.transform.parent?.children.Remove(g.transform);
			scene.Remove(g);
		}

		/// <summary>Copies the object, its children and their components into the scene; references
		/// to any of them in the copied fields point at the copies.</summary>
		internal static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			var copy = CopyTree(original, map);
			copy.name = original.name + "(Clone)";
			foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)))
				foreach (var field in Serialized(pair.Key.GetType()))
					field.SetValue(pair.Value, CopyValue(field.GetValue(pair.Key), map));
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		static GameObject CopyTree(GameObject original, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(original.name) { tag = original.tag, active = original.active };
			map[original] = copy;
			map[original.transform] = copy.transform;
			copy.transform.localScale = original.transform.localScale;
			foreach (var part in original.components.Skip(1))
				map[part] = copy.Attach((Component)Activator.CreateInstance(part.GetType()));
			foreach (var child in original.transform.children)
			{
				var childCopy = CopyTree(child.gameObject, map);
				childCopy.transform.parent = copy.transform;
				childCopy.transform.localPosition = child.localPosition;
				childCopy.transform.localRotation = child.localRotation;
			}
			return copy;
		}

		/// <summary>The fields Unity's serializer would copy: public, not NonSerialized.</summary>
		static IEnumerable<FieldInfo> Serialized(Type type) =>
			type.GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => !f.IsNotSerialized);

		static object CopyValue(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o) return map.TryGetValue(o, out var mapped) ? mapped : o;
			if (value == null || !GameObject.IsPlainSerializable(value.GetType())) return value;
			var copy = Activator.CreateInstance(value.GetType());
			foreach (var field in Serialized(value.GetType())) field.SetValue(copy, CopyValue(field.GetValue(value), map));
			return copy;
		}

		/// <summary>Moves rigidbodies, then sends enter messages to both sides of newly overlapping
		/// colliders and exit messages to trigger pairs that parted.</summary>
		static void PhysicsStep()
		{
			foreach (var body in Live().ToArray().SelectMany(g => g.components.OfType<Rigidbody>().ToArray())) body.Step();
			var colliders = Live().SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled).ToArray();
			var touching = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Length; i++)
				for (int j = i + 1; j < colliders.Length; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					// Any two enabled colliders closer than their summed radii touch, even with no
					// Rigidbody on either side, which Unity needs before it sends these messages.
					if (Vector3.Distance(a.transform.position, b.transform.position) >= a.radius + b.radius) continue;
					touching.Add((a, b));
					if (contacts.ContainsKey((a, b))) continue;
					bool trigger = a.isTrigger || b.isTrigger;
					contacts[(a, b)] = trigger;
					if (trigger)
					{
						Send(a.owner, "OnTriggerEnter", b);
						Send(b.owner, "OnTriggerEnter", a);
					}
					else
					{
						Send(a.owner, "OnCollisionEnter", new Collision(b.owner));
						Send(b.owner, "OnCollisionEnter", new Collision(a.owner));
					}
				}
			// Of the pairs that parted, only trigger pairs get an exit message; Unity also sends
			// OnCollisionExit, and neither Stay message is ever sent here.
			foreach (var pair in contacts.Keys.Where(k => !touching.Contains(k)).ToArray())
			{
				if (contacts[pair] && Object.Alive(pair.Item1) && Object.Alive(pair.Item2))
				{
					Send(pair.Item1.owner, "OnTriggerExit", pair.Item2);
					Send(pair.Item2.owner, "OnTriggerExit", pair.Item1);
				}
				contacts.Remove(pair);
			}
		}
	}
}
