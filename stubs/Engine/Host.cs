// The engine stand-in's own host side (not Unity's): lets tests and the example reset the world, run
// frames, hold prefabs, register level builders, drive input and read the log and the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

namespace StandIn
{
	public record GuiCall(string Kind, Rect Rect, string Text);

	public static class Host
	{
		public static IReadOnlyList<string> Log => Engine.log;

		/// <summary>The GUI calls of the last frame.</summary>
		public static IReadOnlyList<GuiCall> Gui => Engine.gui;

		public static bool QuitAsked => Engine.quit;

		/// <summary>An empty scene in the given level; builders, log, input and time start afresh.</summary>
		public static void Reset(string level = "") => Engine.Reset(level);

		/// <summary>Takes the object and its children out of the scene, to be copied by Instantiate.</summary>
		public static GameObject Prefab(GameObject original)
		{
			foreach (var t in original.transform.Descendants().Prepend(original.transform)) Engine.scene.Remove(t.gameObject);
			return original;
		}

		public static void OnLevel(string level, Action build) => Engine.builders[level] = build;

		public static void Frames(int count = 1)
		{
			for (int i = 0; i < count; i++) Engine.Frame();
		}

		/// <summary>Runs frames until the condition holds; false when it still fails after maxFrames.</summary>
		public static bool RunUntil(Func<bool> condition, int maxFrames = 3600)
		{
			for (int i = 0; i < maxFrames; i++)
			{
				if (condition()) return true;
				Engine.Frame();
			}
			return condition();
		}

		/// <summary>Presses a key ("z") or button ("Fire1") for the next frame.</summary>
		public static void Press(string name) => Engine.down.Add(name);

		public static void Axis(string name, float value) => Engine.axes[name] = value;

		/// <summary>A left click at a GUI point in the next frame.</summary>
		public static void Click(float x, float y)
		{
			Engine.down.Add("mouse 0");
			Engine.click = (x, y);
		}

		/// <summary>Clicks the middle of the last frame's button with that text; false when there is none.</summary>
		public static bool Click(string buttonText)
		{
			var button = Gui.FirstOrDefault(g => g.Kind == "Button" && g.Text == buttonText);
			if (button == null) return false;
			Click(button.Rect.x + button.Rect.width / 2, button.Rect.y + button.Rect.height / 2);
			return true;
		}

		/// <summary>Text typed in the next frame.</summary>
		public static void Type(string text) => Engine.typed += text;

		/// <summary>The last frame's GUI calls and the enabled GUITexts and GUITextures, a line each.</summary>
		public static string Screen()
		{
			var text = new StringBuilder();
			foreach (var call in Gui) text.AppendLine($"{call.Kind} {call.Rect} {call.Text}");
			foreach (var part in Engine.Live().SelectMany(g => g.components).OfType<Behaviour>().Where(b => b.enabled))
			{
				if (part is GUIText label) text.AppendLine($"GUIText {label.name}: {label.text}");
				if (part is GUITexture image) text.AppendLine($"GUITexture {image.name}: {image.texture?.name}");
			}
			return text.ToString();
		}

		public static T Add<T>(this GameObject gameObject) where T : Component => (T)gameObject.AddComponent(typeof(T));
	}
}
