// Engine stand-in (Unity is the host and is not rebuilt): immediate-mode GUI and input, driven by the
// host. Each GUI call is recorded for the frame; a button returns true when the frame's click lies in it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[Serializable]
	public class GUIStyleState
	{
		public Color textColor = Color.white;
	}

	[Serializable]
	public class GUIStyle
	{
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		internal static readonly Stack<Rect> groups = new Stack<Rect>();

		static Rect Record(string kind, Rect r, string text)
		{
			foreach (var g in groups) { r.x += g.x; r.y += g.y; }
			Engine.gui.Add(new StandIn.GuiCall(kind, r, text));
			return r;
		}

		public static void Box(Rect position, string text) => Record("Box", position, text);

		public static bool Button(Rect position, string text)
		{
			var r = Record("Button", position, text);
			if (Engine.click is not (float x, float y) || !r.Contains(x, y)) return false;
			Engine.click = null;
			return true;
		}

		public static void Label(Rect position, string text, GUIStyle style) => Record("Label", position, text);

		public static string TextField(Rect position, string text, int maxLength)
		{
			text += Engine.typed;
			if (text.Length > maxLength) text = text.Substring(0, maxLength);
			Record("TextField", position, text);
			return text;
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) =>
			Record("Texture", position, image?.name);

		public static void BeginGroup(Rect position) => groups.Push(position);

		public static void EndGroup() => groups.Pop();
	}

	/// <summary>Fire1 is the left mouse button or left ctrl.</summary>
	public static class Input
	{
		public static float GetAxis(string axisName) => Engine.axes.TryGetValue(axisName, out var v) ? v : 0;

		public static bool GetKeyDown(string name) => Engine.down.Contains(name);

		public static bool GetButtonDown(string buttonName) =>
			Engine.down.Contains(buttonName)
			|| buttonName == "Fire1" && (Engine.down.Contains("mouse 0") || Engine.down.Contains("left ctrl"));
	}
}
