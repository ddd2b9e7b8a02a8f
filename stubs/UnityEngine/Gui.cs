// Stand-in for Unity's immediate-mode GUI (GUI, GUILayout, GUISkin, GUIStyle, GUIText,
// GUITexture). Nothing is rendered: each OnGUI pass records what it draws with its caption;
// buttons and toggles answer the host's clicks, text fields the host's typing.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>One thing an OnGUI pass drew (host).</summary>
	public class Drawn
	{
		public string kind, caption;
		public int number;
		public override string ToString() => number > 0 ? $"[#{number}] {kind} \"{caption}\"" : $"{kind} \"{caption}\"";
	}

	public class GUIStyleState { public Texture2D background; public Color textColor; }

	public class GUIStyle
	{
		public string name = "";
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState();
		internal FontStyle fontStyle;
		internal TextAnchor alignment;
		internal Font font;
		public GUIStyle() { }
		public GUIStyle(GUIStyle other) { name = other.name; fontSize = other.fontSize; normal = other.normal; fontStyle = other.fontStyle; alignment = other.alignment; }
		public static implicit operator GUIStyle(string name) => GUI.skin.GetStyle(name);
	}
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public class Font : Object { }

	public class GUISkin : ScriptableObject
	{
		internal Font font;
		public GUIStyle box = new GUIStyle { name = "box" }, label = new GUIStyle { name = "label" }, button = new GUIStyle { name = "button" },
			textField = new GUIStyle { name = "textfield" }, textArea = new GUIStyle { name = "textarea" }, window = new GUIStyle { name = "window" },
			toggle = new GUIStyle { name = "toggle" }, verticalSlider = new GUIStyle { name = "verticalslider" },
			horizontalSlider = new GUIStyle { name = "horizontalslider" }, scrollView = new GUIStyle { name = "scrollview" };
		public GUIStyle[] customStyles = new GUIStyle[0];
		readonly Dictionary<string, GUIStyle> named = new Dictionary<string, GUIStyle>(StringComparer.OrdinalIgnoreCase);
		public GUIStyle GetStyle(string styleName)
		{
			var own = new[] { box, label, button, textField, textArea, window, toggle, verticalSlider, horizontalSlider, scrollView }.Concat(customStyles)
				.FirstOrDefault(s => s != null && string.Equals(s.name, styleName, StringComparison.OrdinalIgnoreCase));
			if (own != null) return own;
			if (!named.TryGetValue(styleName, out var st)) named[styleName] = st = new GUIStyle { name = styleName };
			return st;
		}
	}

	public class GUIContent
	{
		public string text;
		internal Texture image;
		public GUIContent(string text) { this.text = text; }
		public GUIContent(Texture image) { this.image = image; text = ""; }
	}

	public class GUILayoutOption { }
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		internal static readonly List<string> clicks = new List<string>();
		internal static readonly Dictionary<int, string> typed = new Dictionary<int, string>();
		internal static List<Drawn> drawn = new List<Drawn>();
		static List<Drawn> drawing = new List<Drawn>();
		static int buttons, fields;
		static readonly GUISkin defaultSkin = new GUISkin { name = "default" };

		static GUISkin currentSkin = defaultSkin;
		public static GUISkin skin { get => currentSkin; set => currentSkin = value ?? defaultSkin; }
		public static Color color = Color.white, backgroundColor = Color.white, contentColor = Color.white;
		public static int depth;
		public static bool enabled = true;

		internal static void Reset() { clicks.Clear(); typed.Clear(); drawn = new List<Drawn>(); drawing = new List<Drawn>(); }

		internal static void Pass(List<MonoBehaviour> scripts)
		{
			drawing = new List<Drawn>();
			buttons = fields = 0;
			foreach (var m in scripts)
			{
				if (Engine.Methods(m.GetType(), "OnGUI").Length == 0) continue;
				currentSkin = defaultSkin; color = Color.white; depth = 0; enabled = true;
				Engine.Call(m, "OnGUI", null, false);
				// As in Unity, a script's windows run after its OnGUI has returned.
				for (int w = 0; w < windows.Count; w++)
					try { windows[w](); } catch (Exception e) { Debug.LogError($"{e.GetType().Name}: {e.Message} ({m.GetType().Name}.window)"); }
				windows.Clear();
			}
			drawn = drawing;
			typed.Clear();
		}

		internal static void Record(string kind, string caption) => drawing.Add(new Drawn { kind = kind, caption = caption ?? "" });

		internal static bool Clickable(string kind, string caption)
		{
			var d = new Drawn { kind = kind, caption = caption ?? "", number = ++buttons };
			drawing.Add(d);
			int i = clicks.FindIndex(c => c == d.caption || c == "#" + d.number);
			if (i < 0 || !enabled) return false;
			clicks.RemoveAt(i);
			return true;
		}

		internal static string Field(string kind, string text)
		{
			int n = ++fields;
			if (typed.TryGetValue(n, out var t)) { typed.Remove(n); text = t; }
			drawing.Add(new Drawn { kind = kind, caption = text ?? "", number = -n });
			return text;
		}

		static string Caption(Texture t) => t == null ? "" : "<" + t.name + ">";

		public static void Label(Rect r, string text) => Record("label", text);
		public static void Label(Rect r, string text, GUIStyle style) => Record("label", text);
		public static void Label(Rect r, Texture image) => Record("image", Caption(image));
		public static void Label(Rect r, Texture image, GUIStyle style) => Record("image", Caption(image));
		public static void Label(Rect r, GUIContent content) => Record("label", content.text);
		public static void Label(Rect r, GUIContent content, GUIStyle style) => Record("label", content.text);
		public static void Box(Rect r, string text) => Record("box", text);
		public static void Box(Rect r, string text, GUIStyle style) => Record("box", text);
		public static void Box(Rect r, Texture image) => Record("box", Caption(image));
		public static bool Button(Rect r, string text) => Clickable("button", text);
		public static bool Button(Rect r, string text, GUIStyle style) => Clickable("button", text);
		public static bool Button(Rect r, Texture image) => Clickable("button", Caption(image));
		public static bool Button(Rect r, Texture image, GUIStyle style) => Clickable("button", Caption(image));
		public static bool Button(Rect r, GUIContent content) => Clickable("button", content.text);
		public static bool Button(Rect r, GUIContent content, GUIStyle style) => Clickable("button", content.text);
		public static bool RepeatButton(Rect r, string text) => Clickable("button", text);
		public static bool RepeatButton(Rect r, string text, GUIStyle style) => Clickable("button", text);
		public static bool RepeatButton(Rect r, Texture image) => Clickable("button", Caption(image));
		public static bool RepeatButton(Rect r, Texture image, GUIStyle style) => Clickable("button", Caption(image));
		public static bool Toggle(Rect r, bool value, string text) => Clickable("toggle", text) ? !value : value;
		public static bool Toggle(Rect r, bool value, string text, GUIStyle style) => Toggle(r, value, text);
		public static void DrawTexture(Rect r, Texture image) => Record("texture", $"{Caption(image)} {r.width:0.#}x{r.height:0.#}");
		public static void DrawTexture(Rect r, Texture image, ScaleMode mode) => DrawTexture(r, image);
		public static void DrawTexture(Rect r, Texture image, ScaleMode mode, bool alphaBlend) => DrawTexture(r, image);
		public static string TextField(Rect r, string text) => Field("textfield", text);
		public static string TextField(Rect r, string text, int maxLength)
		{
			var t = Field("textfield", text);
			return t != null && t.Length > maxLength ? t.Substring(0, maxLength) : t;
		}
		public static string TextField(Rect r, string text, GUIStyle style) => Field("textfield", text);
		public static string PasswordField(Rect r, string text, char mask) => Field("password", text);
		public static float HorizontalSlider(Rect r, float value, float left, float right) => value;
		public static float VerticalSlider(Rect r, float value, float top, float bottom) => value;
		public static Vector2 BeginScrollView(Rect position, Vector2 scroll, Rect view) => scroll;
		public static void EndScrollView() { }
		static readonly List<Action> windows = new List<Action>();
		public static Rect Window(int id, Rect r, WindowFunction func, string title)
		{
			windows.Add(() => { Record("window", title); func(id); });
			return r;
		}
		public static Rect Window(int id, Rect r, WindowFunction func, string title, GUIStyle style) => Window(id, r, func, title);
		public static void DragWindow(Rect r) { }
		public static void DragWindow() { }
		public static void BringWindowToFront(int id) { }
	}

	public static class GUILayout
	{
		public static GUILayoutOption Width(float w) => new GUILayoutOption();
		public static GUILayoutOption Height(float h) => new GUILayoutOption();
		public static GUILayoutOption MinHeight(float h) => new GUILayoutOption();

		public static void Label(string text, params GUILayoutOption[] o) => GUI.Record("label", text);
		public static void Label(string text, GUIStyle style, params GUILayoutOption[] o) => GUI.Record("label", text);
		public static void Label(Texture image, params GUILayoutOption[] o) => GUI.Record("image", image?.name);
		public static void Box(string text, params GUILayoutOption[] o) => GUI.Record("box", text);
		public static void Box(string text, GUIStyle style, params GUILayoutOption[] o) => GUI.Record("box", text);
		public static bool Button(string text, params GUILayoutOption[] o) => GUI.Clickable("button", text);
		public static bool Button(string text, GUIStyle style, params GUILayoutOption[] o) => GUI.Clickable("button", text);
		public static bool Button(Texture image, params GUILayoutOption[] o) => GUI.Clickable("button", "<" + image?.name + ">");
		public static bool RepeatButton(string text, params GUILayoutOption[] o) => GUI.Clickable("button", text);
		public static bool Toggle(bool value, string text, params GUILayoutOption[] o) => GUI.Clickable("toggle", text) ? !value : value;
		public static string TextField(string text, params GUILayoutOption[] o) => GUI.Field("textfield", text);
		public static string TextField(string text, int maxLength, params GUILayoutOption[] o) => GUI.Field("textfield", text);
		public static float VerticalSlider(float value, float top, float bottom, params GUILayoutOption[] o) => value;
		public static float HorizontalSlider(float value, float left, float right, params GUILayoutOption[] o) => value;
		public static void Space(float pixels) { }
		public static void FlexibleSpace() { }
		public static void BeginHorizontal(params GUILayoutOption[] o) { }
		public static void BeginHorizontal(GUIStyle style, params GUILayoutOption[] o) { }
		public static void EndHorizontal() { }
		public static void BeginVertical(params GUILayoutOption[] o) { }
		public static void BeginVertical(GUIStyle style, params GUILayoutOption[] o) { }
		public static void EndVertical() { }
		public static Vector2 BeginScrollView(Vector2 scroll, params GUILayoutOption[] o) => scroll;
		public static void EndScrollView() { }
		public static Rect Window(int id, Rect r, GUI.WindowFunction func, string title, params GUILayoutOption[] o) => GUI.Window(id, r, func, title);
	}

	public struct Matrix4x4 { }

	public class GUIElement : Behaviour { }
	public class GUIText : GUIElement
	{
		public string text = "";
		public Vector2 pixelOffset;
		internal Material material;
		public Color color;
		public int fontSize;
	}
	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Rect pixelInset;
		public Color color;
	}
}
