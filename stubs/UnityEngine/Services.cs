// Stand-in for Unity's services the scripts read back: Time, Screen, PlayerPrefs, Application,
// Debug, Input, SystemInfo, Handheld, QualitySettings and RenderSettings.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float timeScale = 1;
		public static float realtimeSinceStartup { get; private set; }
		// Unity keeps its clock in double, so tiny scaled steps (timeScale 0.0001) still add up late in a run.
		static double clock;
		internal static void Reset() { time = deltaTime = realtimeSinceStartup = 0; timeScale = 1; clock = 0; }
		internal static void Advance(float dt)
		{
			deltaTime = dt * timeScale;
			time = (float)(clock += deltaTime);
			realtimeSinceStartup += dt;
		}
	}

	public static class Screen
	{
		public static int width = 1200, height = 720;
		public static bool lockCursor;
		public static int sleepTimeout;
		/// <summary>
		/// Applies the size at once and ignores the fullscreen flag; Unity changes the resolution
		/// only after the current frame.
		/// </summary>
		public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; }
	}


	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> store = new Dictionary<string, object>();
		/// <summary>Keys written since the last Reset (the player prints them at the end).</summary>
		internal static readonly SortedSet<string> Changed = new SortedSet<string>();

		public static int GetInt(string key) => GetInt(key, 0);
		public static int GetInt(string key, int defaultValue) => store.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
		public static float GetFloat(string key) => GetFloat(key, 0);
		public static float GetFloat(string key, float defaultValue) => store.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
		public static string GetString(string key) => GetString(key, "");
		public static string GetString(string key, string defaultValue) => store.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetFloat(string key, float value) => Set(key, value);
		public static void SetString(string key, string value) => Set(key, value ?? "");
		public static bool HasKey(string key) => store.ContainsKey(key);
		public static void DeleteKey(string key) { store.Remove(key); Changed.Add(key); }
		public static void DeleteAll() { foreach (var k in store.Keys) Changed.Add(k); store.Clear(); }
		/// <summary>
		/// Writes nothing, unlike Unity's PlayerPrefs.Save, which puts the preferences on disk;
		/// SaveTo is what writes a file here.
		/// </summary>
		internal static void Save() { }
		static void Set(string key, object value) { store[key] = value; Changed.Add(key); }

		/// <summary>The stored value of a key, or null (host).</summary>
		internal static object Value(string key) => store.TryGetValue(key, out var v) ? v : null;
		/// <summary>A key as the host gives it: a whole number is stored as int, a decimal as float, else as string.</summary>
		internal static void SetParsed(string key, string text)
		{
			if (text.Length > 1 && text[0] == '"' && text[text.Length - 1] == '"') store[key] = text.Substring(1, text.Length - 2); // "1214": a string of digits
			else if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var i)) store[key] = i;
			else if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var f)) store[key] = f;
			else store[key] = text;
		}
		internal static string Format(string key)
		{
			var v = Value(key);
			return v == null ? "(deleted)" : v is float f ? f.ToString("0.0##", CultureInfo.InvariantCulture) + "f" : v is string s ? "\"" + s + "\"" : v.ToString();
		}
		/// <summary>Loads the store from a file of "key<TAB>type<TAB>value" lines.</summary>
		internal static void Load(string path)
		{
			if (!File.Exists(path)) return;
			foreach (var line in File.ReadAllLines(path))
			{
				var p = line.Split('\t');
				if (p.Length < 3) continue;
				store[p[0]] = p[1] == "int" ? int.Parse(p[2], CultureInfo.InvariantCulture)
					: p[1] == "float" ? float.Parse(p[2], CultureInfo.InvariantCulture) : (object)Uri.UnescapeDataString(p[2]);
			}
		}
		internal static void SaveTo(string path) =>
			File.WriteAllLines(path, store.Select(kv => kv.Key + "\t" + (kv.Value is int ? "int" : kv.Value is float ? "float" : "string") + "\t"
				+ (kv.Value is string s ? Uri.EscapeDataString(s) : System.Convert.ToString(kv.Value, CultureInfo.InvariantCulture))));
	}

	public enum RuntimePlatform { OSXWebPlayer, WindowsWebPlayer, WindowsEditor, IPhonePlayer, Android }
	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		/// <summary>The platform the game runs on; a phone unless the host says otherwise.</summary>
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static string loadedLevelName { get; internal set; } = "";
		internal static int loadedLevelIndex;
		public static int loadedLevel => loadedLevelIndex;
		public static void LoadLevel(string name) => Engine.LoadLevel(name);
		public static void LoadLevel(int index) => Engine.LoadLevel(index);
		/// <summary>
		/// Only logs the call, where Unity would close the player; OpenURL below likewise logs
		/// instead of opening the page.
		/// </summary>
		public static void Quit() => Engine.Say("Application.Quit");
		public static void OpenURL(string url) => Engine.Say("Application.OpenURL " + url);
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Say(message?.ToString() ?? "Null");
	}

	public static class Handheld
	{
		public static void StartActivityIndicator() { }
		public static void StopActivityIndicator() { }
	}

	public static class SystemInfo
	{
		public static int processorCount = Environment.ProcessorCount;
		public static bool supportsGyroscope = true;
	}

	public static class QualitySettings
	{
		public static string[] names = { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };
		/// <summary>
		/// Ignores both arguments, so the quality level never changes, unlike Unity.
		/// </summary>
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) { }
	}

	public static class RenderSettings
	{
		public static Material skybox;
		public static bool fog;
		public static Color fogColor;
		public static float fogDensity;
	}

	public enum KeyCode { Escape, Home, C, X, Z, F2 }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position { get; internal set; }
		public Vector2 deltaPosition { get; internal set; }
		public TouchPhase phase { get; internal set; }
	}

	public class Gyroscope
	{
		/// <summary>
		/// Setting this changes nothing here; attitude and rate come only from SetGyro.
		/// </summary>
		public bool enabled;
		public Quaternion attitude { get; internal set; } = Quaternion.identity;
		public Vector3 rotationRateUnbiased { get; internal set; }
	}

	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), pressNext = new HashSet<string>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static Vector2? touchAt, lastTouch;
		static Touch[] current = new Touch[0];

		public static Vector3 acceleration { get; internal set; }
		public static Gyroscope gyro { get; private set; } = new Gyroscope();

		internal static void Reset()
		{
			held.Clear(); down.Clear(); pressNext.Clear(); axes.Clear();
			touchAt = lastTouch = null; current = new Touch[0]; acceleration = Vector3.zero; gyro = new Gyroscope();
		}

		// host: what the player and tests feed in
		internal static void Press(string key) => pressNext.Add(key.ToLowerInvariant());
		internal static void Hold(string key, bool on) { if (on) held.Add(key.ToLowerInvariant()); else held.Remove(key.ToLowerInvariant()); }
		internal static void SetAxis(string name, float value) => axes[name] = value;
		internal static void SetTouch(Vector2? position) => touchAt = position;
		internal static void SetGyro(Quaternion attitude, Vector3 rate) { gyro.attitude = attitude; gyro.rotationRateUnbiased = rate; }

		/// <summary>
		/// Unity tracks several fingers, but here there is at most one touch: a new position
		/// reports Began, later frames Moved or Stationary, and a release gives one Ended frame
		/// before the touch list is empty.
		/// </summary>
		internal static void BeginFrame()
		{
			down.Clear();
			foreach (var k in pressNext) down.Add(k);
			pressNext.Clear();
			if (touchAt.HasValue)
			{
				var p = touchAt.Value;
				var phase = lastTouch == null ? TouchPhase.Began : (p - lastTouch.Value).magnitude > 0 ? TouchPhase.Moved : TouchPhase.Stationary;
				current = new[] { new Touch { position = p, deltaPosition = lastTouch.HasValue ? p - lastTouch.Value : Vector2.zero, phase = phase } };
				lastTouch = p;
			}
			else if (lastTouch.HasValue)
			{
				current = new[] { new Touch { position = lastTouch.Value, phase = TouchPhase.Ended } };
				lastTouch = null;
			}
			else current = new Touch[0];
		}

		static string Name(KeyCode k) => k.ToString().ToLowerInvariant();
		public static bool GetKey(KeyCode k) => GetKey(Name(k));
		public static bool GetKey(string k) => held.Contains(k.ToLowerInvariant()) || down.Contains(k.ToLowerInvariant());
		public static bool GetKeyDown(KeyCode k) => GetKeyDown(Name(k));
		public static bool GetKeyDown(string k) => down.Contains(k.ToLowerInvariant());
		/// <summary>
		/// Buttons are looked up as key names, not through Unity's input manager.
		/// </summary>
		public static bool GetButton(string b) => GetKey(b);
		public static bool GetButtonDown(string b) => GetKeyDown(b);
		/// <summary>
		/// Gives exactly the value set by SetAxis, or 0, with none of Unity's smoothing or
		/// sensitivity.
		/// </summary>
		public static float GetAxis(string a) => axes.TryGetValue(a, out var v) ? v : 0;

		public static int touchCount => current.Length;
		public static Touch[] touches => current.ToArray();
		public static Touch GetTouch(int i) => current[i];
		public static bool GetMouseButton(int b) => b == 0 && current.Length > 0 && current[0].phase != TouchPhase.Ended;
		public static bool GetMouseButtonDown(int b) => b == 0 && current.Length > 0 && current[0].phase == TouchPhase.Began;
		public static Vector3 mousePosition => current.Length > 0 ? (Vector3)current[0].position : lastTouch ?? Vector2.zero;
	}
}
