// Engine stand-in (Unity is the host and is not rebuilt): plain physics, animation, sound, display
// components and resources. Clips, sounds and images are blank placeholders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>A sphere of radius around the transform.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		/// <summary>
		/// Every collider here is a sphere of this radius around the transform; Unity's base
		/// Collider has no radius, and its shape comes from the subclass.
		/// </summary>
		public float radius = 0.5f;
	}

	public class CharacterController : Collider
	{
		/// <summary>Moves the transform, never below the ground at y = 0.</summary>
		public void Move(Vector3 motion)
		{
			// Unlike Unity's Move, this ignores all colliders, returns no CollisionFlags and only
			// keeps y at or above 0.
			var p = transform.position + motion;
			if (p.y < 0) p.y = 0;
			transform.position = p;
		}
	}

	public enum ForceMode { Force, Acceleration }

	/// <summary>Mass 1: a force and an acceleration change the velocity alike.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;

		public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;
		public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));
		/// <summary>
		/// The mode is ignored here; with mass 1 both modes give the same change as in Unity.
		/// </summary>
		public void AddForce(Vector3 force, ForceMode mode) => AddForce(force);

		internal void Step()
		{
			if (useGravity) velocity.y -= 9.81f * Time.deltaTime;
			var p = transform.position + velocity * Time.deltaTime;
			if (p.y < 0)
			{
				p.y = 0;
				if (velocity.y < 0) velocity.y = 0;
			}
			transform.position = p;
		}
	}

	public class Collision
	{
		public readonly GameObject gameObject;
		internal Collision(GameObject other) { gameObject = other; }
	}

	public enum WrapMode { Default, Once, Loop }

	public class AnimationState
	{
		public int layer;
		public float speed = 1;
		public WrapMode wrapMode;
		public float length = 1;
		internal float time;
		internal bool playing;
	}

	/// <summary>Named states made on first use; each clip is a blank one-second placeholder.</summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		/// <summary>
		/// An unknown name creates a new state here, where Unity's indexer gives null.
		/// </summary>
		public AnimationState this[string name] =>
			states.TryGetValue(name, out var s) ? s : states[name] = new AnimationState();

		public bool Play(string name)
		{
			var state = this[name];
			foreach (var other in states.Values.Where(o => o.layer == state.layer)) other.playing = false;
			state.time = 0;
			state.playing = true;
			return true;
		}

		public void CrossFade(string name)
		{
			// Starts the clip at once with no blending, unlike Unity's CrossFade.
			if (!IsPlaying(name)) Play(name);
		}

		public void Stop()
		{
			foreach (var s in states.Values) s.playing = false;
		}

		public void Stop(string name) => this[name].playing = false;

		public bool IsPlaying(string name) => states.TryGetValue(name, out var s) && s.playing;

		void Update()
		{
			foreach (var s in states.Values.Where(s => s.playing))
			{
				s.time += Time.deltaTime * s.speed;
				if (s.wrapMode != WrapMode.Loop && s.time >= s.length) s.playing = false;
			}
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1;
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public enum ScaleMode { StretchToFill }

	public class GUIText : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	/// <summary>A pinhole camera with a 60 degree field of view over the 1024 x 768 screen.</summary>
	public class Camera : Behaviour
	{
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			var p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float focal = Screen.height / 2f / (float)Math.Tan(Math.PI / 6);
			return new Vector3(Screen.width / 2f + focal * p.x / p.z, Screen.height / 2f + focal * p.y / p.z, p.z);
		}
	}

	public static class Screen
	{
		public const int width = 1024, height = 768;
	}

	[Serializable]
	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public static class RenderSettings
	{
		public static float haloStrength;
	}

	/// <summary>Loads from the Resources folder that ships beside the program.</summary>
	public static class Resources
	{
		static readonly string[] images = { ".png", ".jpg" };

		public static Object Load(string path)
		{
			var dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			var file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			if (file == null) return null;
			Object loaded = images.Contains(Path.GetExtension(file)) ? new Texture2D() : new AudioClip();
			loaded.name = Path.GetFileName(path);
			return loaded;
		}
	}
}
