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

	public class GUIStyleState { public Texture2D background; }

	public class GUIStyle
	{
		public string name = "";
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyle() { }
		public static implicit operator GUIStyle(string name) => GUI.skin.GetStyle(name);
	}

	public class GUISkin : ScriptableObject
	{
		public GUIStyle box = new GUIStyle { name = "box" }, label = new GUIStyle { name = "label" }, button = new GUIStyle { name = "button" },
			textField = new GUIStyle { name = "textfield" }, textArea = new GUIStyle { name = "textarea" }, window = new GUIStyle { name = "window" },
			verticalSlider = new GUIStyle { name = "verticalslider" };
		readonly Dictionary<string, GUIStyle> named = new Dictionary<string, GUIStyle>(StringComparer.OrdinalIgnoreCase);
		public GUIStyle GetStyle(string styleName)
		{
			var own = new[] { box, label, button, textField, textArea, window, verticalSlider }
				.FirstOrDefault(s => s != null && string.Equals(s.name, styleName, StringComparison.OrdinalIgnoreCase));
			if (own != null) return own;
			if (!named.TryGetValue(styleName, out var st)) named[styleName] = st = new GUIStyle { name = styleName };
			return st;
		}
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
		public static Color color = Color.white;
		public static int depth;

		internal static void Reset() { clicks.Clear(); typed.Clear(); drawn = new List<Drawn>(); drawing = new List<Drawn>(); }

		internal static void Pass(List<MonoBehaviour> scripts)
		{
			drawing = new List<Drawn>();
			buttons = fields = 0;
			foreach (var m in scripts)
			{
				if (Engine.Methods(m.GetType(), "OnGUI").Length == 0) continue;
				currentSkin = defaultSkin; color = Color.white; depth = 0;
				Engine.Call(m, "OnGUI");
				// As in Unity, a script's windows run after its OnGUI has returned.
				for (int w = 0; w < windows.Count; w++)
					try { windows[w](); } catch (Exception e) { Engine.Error(e, m, "window"); }
				windows.Clear();
			}
			drawn = drawing;
			// As in Unity, a tap or text that no control took in this pass is lost.
			clicks.Clear(); typed.Clear();
		}

		internal static void Record(string kind, string caption) => drawing.Add(new Drawn { kind = kind, caption = caption ?? "" });

		internal static bool Clickable(string kind, string caption)
		{
			var d = new Drawn { kind = kind, caption = caption ?? "", number = ++buttons };
			drawing.Add(d);
			int i = clicks.FindIndex(c => c == d.caption || c == "#" + d.number);
			if (i < 0) return false;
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
		public static bool Button(Rect r, string text) => Clickable("button", text);
		public static bool Button(Rect r, string text, GUIStyle style) => Clickable("button", text);
		public static bool RepeatButton(Rect r, string text) => Clickable("button", text);
		public static bool RepeatButton(Rect r, string text, GUIStyle style) => Clickable("button", text);
		public static void DrawTexture(Rect r, Texture image) => Record("texture", $"{Caption(image)} {r.width:0.#}x{r.height:0.#}");
		public static void DrawTexture(Rect r, Texture image, ScaleMode mode) => DrawTexture(r, image);
		public static string TextField(Rect r, string text) => Field("textfield", text);
		public static string TextField(Rect r, string text, int maxLength)
		{
			var t = Field("textfield", text);
			return t != null && t.Length > maxLength ? t.Substring(0, maxLength) : t;
		}
		/// <summary>
		/// Gives back the scroll position unchanged, since nothing scrolls here; Unity returns the
		/// position the user has dragged the view to.
		/// </summary>
		public static Vector2 BeginScrollView(Rect position, Vector2 scroll, Rect view) => scroll;
		public static void EndScrollView() { }
		static readonly List<Action> windows = new List<Action>();
		public static Rect Window(int id, Rect r, WindowFunction func, string title)
		{
			windows.Add(() => { Record("window", title); func(id); });
			return r;
		}
		/// <summary>
		/// DragWindow and BringWindowToFront do nothing here, where Unity moves the window or
		/// raises it above the others.
		/// </summary>
		public static void DragWindow(Rect r) { }
		public static void BringWindowToFront(int id) { }
	}

	public static class GUILayout
	{
		/// <summary>
		/// Width, Height and MinHeight drop their size here, unlike Unity, whose options carry it
		/// into the layout.
		/// </summary>
		public static GUILayoutOption Width(float w) => new GUILayoutOption();
		public static GUILayoutOption Height(float h) => new GUILayoutOption();
		public static GUILayoutOption MinHeight(float h) => new GUILayoutOption();

		public static void Label(string text, params GUILayoutOption[] o) => GUI.Record("label", text);
		public static void Box(string text, GUIStyle style, params GUILayoutOption[] o) => GUI.Record("box", text);
		public static bool Button(string text, params GUILayoutOption[] o) => GUI.Clickable("button", text);
		public static bool Toggle(bool value, string text, params GUILayoutOption[] o) => GUI.Clickable("toggle", text) ? !value : value;
		/// <summary>
		/// Hands back the value it was given, as no drag ever happens here; Unity returns the
		/// slider's new position after the user moves it.
		/// </summary>
		public static float VerticalSlider(float value, float top, float bottom, params GUILayoutOption[] o) => value;
		public static void Space(float pixels) { }
		public static void FlexibleSpace() { }
		public static void BeginHorizontal(params GUILayoutOption[] o) { }
		public static void EndHorizontal() { }
		public static void BeginVertical(params GUILayoutOption[] o) { }
		public static void EndVertical() { }
		public static Vector2 BeginScrollView(Vector2 scroll, params GUILayoutOption[] o) => scroll;
		public static void EndScrollView() { }
		public static Rect Window(int id, Rect r, GUI.WindowFunction func, string title, params GUILayoutOption[] o) => GUI.Window(id, r, func, title);
	}

	public class GUIElement : Behaviour { }
	public class GUIText : GUIElement
	{
		public string text = "";
		public Vector2 pixelOffset;
	}
	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Rect pixelInset;
	}
}
