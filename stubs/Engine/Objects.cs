// Engine stand-in (Unity is the host and is not rebuilt): objects, components and transforms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		static int lastId;
		internal readonly int id = ++lastId;
		internal bool destroyed;
		string objectName = "";

		public virtual string name { get => objectName; set => objectName = value; }

		public int GetInstanceID() => id;

		internal static bool Alive(Object o) => (object)o != null && !o.destroyed;

		public static implicit operator bool(Object o) => Alive(o);

		public static bool operator ==(Object a, Object b) =>
			!Alive(a) || !Alive(b) ? !Alive(a) && !Alive(b) : ReferenceEquals(a, b);

		public static bool operator !=(Object a, Object b) => !(a == b);

		public override bool Equals(object other) => ReferenceEquals(this, other);

		public override int GetHashCode() => id;

		public override string ToString() => $"{name} ({GetType().FullName})";

		public static void Destroy(Object obj) => Engine.Destroy(obj);

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
			Engine.Instantiate((GameObject)original, position, rotation);
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		/// <summary>Unity 3 style: each object's own flag.</summary>
		public bool active = true;

		/// <summary>Joins the current scene.</summary>
		public GameObject(string name)
		{
			this.name = name;
			AddComponent(typeof(Transform));
			Engine.scene.Add(this);
		}

		public Transform transform => (Transform)components[0];

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

		public Component[] GetComponentsInChildren(Type type) =>
			Enumerable.Repeat(this, 1).Concat(transform.Descendants().Select(t => t.gameObject))
				.Where(g => g.active).SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(require.type) == null) AddComponent(require.type);
			var component = (Component)Activator.CreateInstance(type);
			foreach (var field in type.GetFields())
				if (field.GetValue(component) == null && IsPlainSerializable(field.FieldType))
					field.SetValue(component, Activator.CreateInstance(field.FieldType));
			return Attach(component);
		}

		internal static bool IsPlainSerializable(Type t) =>
			t.IsClass && t.IsSerializable && t != typeof(string) && !typeof(Object).IsAssignableFrom(t)
			&& t.GetConstructor(Type.EmptyTypes) != null;

		internal Component Attach(Component component)
		{
			component.owner = this;
			components.Add(component);
			return component;
		}

		public void SendMessage(string methodName) => SendMessage(methodName, null);

		public void SendMessage(string methodName, object value)
		{
			if (!Engine.Send(this, methodName, value)) Engine.Log($"SendMessage {methodName} has no receiver!");
		}

		public static GameObject Find(string name) => Engine.Live().FirstOrDefault(g => g.name == name);

		public static GameObject FindWithTag(string tag) => Engine.Live().FirstOrDefault(g => g.tag == tag);

		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Live().Where(g => g.tag == tag).ToArray();

		public Animation animation => (Animation)GetComponent(typeof(Animation));
		public AudioSource audio => (AudioSource)GetComponent(typeof(AudioSource));
		public Collider collider => (Collider)GetComponent(typeof(Collider));
		public Rigidbody rigidbody => (Rigidbody)GetComponent(typeof(Rigidbody));
		public Renderer renderer => (Renderer)GetComponent(typeof(Renderer));
		public Camera camera => (Camera)GetComponent(typeof(Camera));
		public Light light => (Light)GetComponent(typeof(Light));
		public GUIText guiText => (GUIText)GetComponent(typeof(GUIText));
		public GUITexture guiTexture => (GUITexture)GetComponent(typeof(GUITexture));
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject => owner;
		public Transform transform => owner.transform;
		public string tag { get => owner.tag; set => owner.tag = value; }
		public override string name { get => owner.name; set => owner.name = value; }
		public bool active { get => owner.active; set => owner.active = value; }

		public Component GetComponent(Type type) => owner.GetComponent(type);
		public void SendMessage(string methodName) => owner.SendMessage(methodName);
		public void SendMessage(string methodName, object value) => owner.SendMessage(methodName, value);

		public Animation animation => owner.animation;
		public AudioSource audio => owner.audio;
		public Rigidbody rigidbody => owner.rigidbody;
		public Light light => owner.light;
		public GUITexture guiTexture => owner.guiTexture;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool started;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) => Engine.Log(message == null ? "Null" : message.ToString());

		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

		public Coroutine StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);

		/// <summary>
		/// Only public methods with no parameters are found here; Unity's string overload also
		/// finds private ones.
		/// </summary>
		public Coroutine StartCoroutine(string methodName) =>
			StartCoroutine((IEnumerator)GetType().GetMethod(methodName, Type.EmptyTypes).Invoke(this, null));
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	/// <summary>Keeps a local pose under its parent, so moving or turning the parent carries it.</summary>
	public class Transform : Component
	{
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				var (p, r) = (position, rotation);
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				(position, rotation) = (p, r);
			}
		}

		public Vector3 position
		{
			// Parent scale is ignored, so a scaled parent does not stretch its children's
			// positions as it does in Unity.
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

		public Vector3 forward => rotation * Vector3.forward;

		/// <summary>A direct child by name, inactive ones too.</summary>
		public Transform Find(string childName) => children.FirstOrDefault(c => Alive(c) && c.name == childName);

		internal IEnumerable<Transform> Descendants() => children.SelectMany(c => c.Descendants().Prepend(c));

		public void Rotate(float xAngle, float yAngle, float zAngle) => rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);

		public void Translate(Vector3 translation) => position = position + rotation * translation;

		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
	}

	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waitingFor;
		internal double resumeTime;
		internal int yieldFrame;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			stack.Push(routine);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		/// <summary>
		/// Every frame lasts exactly 1/60 s here, whatever real time passes; Unity measures each
		/// frame.
		/// </summary>
		public static float deltaTime => Engine.FrameTime;
		public static float time => (float)(Engine.frame * (double)Engine.FrameTime);
	}

	public static class Application
	{
		public static string loadedLevelName => Engine.level;
		/// <summary>
		/// A level with no registered builder loads as an empty scene; Unity logs an error for a
		/// level it cannot find.
		/// </summary>
		public static void LoadLevel(string name) => Engine.pendingLevel = name;
		/// <summary>
		/// Only sets the flag the host reads; the program is not closed here.
		/// </summary>
		public static void Quit() => Engine.quit = true;
	}
}
