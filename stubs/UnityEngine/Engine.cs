// The host's part of the engine stand-in: what Unity does around the scripts (the scene's
// objects, the frame loop, messages, coroutines, invokes, destroys and level loads), and the
// few members Unity does not have, through which the player and the tests drive a scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<GameObject> Objects = new List<GameObject>();
		/// <summary>Every line logged (Debug.Log, print, errors, levels, network events).</summary>
		public static readonly List<string> Log = new List<string>();
		/// <summary>Also write each logged line to the console (the player sets it).</summary>
		public static bool Echo;
		/// <summary>Seconds one frame lasts before Time.timeScale.</summary>
		public static float FrameTime = 0.02f;
		public static int FrameCount;

		class Routine { public MonoBehaviour owner; public string name; public Coroutine handle; public Stack<IEnumerator> stack = new Stack<IEnumerator>(); public object wait; public float until; public int frame; }
		class Invocation { public MonoBehaviour owner; public string method; public float at; }
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<(Object obj, float at)> destroys = new List<(Object, float)>();
		static readonly List<Action> answers = new List<Action>();
		static string pendingLevel;
		static readonly List<string> levels = new List<string>();

		public static void Reset()
		{
			foreach (var g in Objects.ToList()) Remove(g);
			Objects.Clear(); loading.Clear(); Log.Clear(); routines.Clear(); invokes.Clear(); destroys.Clear(); answers.Clear();
			pendingLevel = null; FrameCount = 0; FrameTime = 0.02f;
			Time.Reset(); PlayerPrefs.DeleteAll(); PlayerPrefs.Changed.Clear();
			Screen.width = 1200; Screen.height = 720;
			Application.loadedLevelName = ""; Application.loadedLevelIndex = 0;
			GUI.Reset(); Input.Reset(); Network.Reset(); Physics.Reset(); WWW.Answers.Clear();
			Billing.SetPaid(false); Random.rng = new System.Random();
		}

		/// <summary>Runs after each GUI pass (the player prints what was drawn).</summary>
		public static Action AfterGui;

		// ---- lifecycle ----
		internal static void Added(Component c)
		{
			if (c is MonoBehaviour m && c.gameObject.activeInHierarchy && c.gameObject.inScene) Wake(m);
		}
		internal static void Enabled(GameObject go)
		{
			if (!go.inScene) return;
			foreach (var c in go.components.ToList()) if (c is MonoBehaviour m) Wake(m);
			foreach (var t in go.transform.children.ToList()) if (t.gameObject.activeSelf) Enabled(t.gameObject);
		}
		internal static void Enabled(Behaviour b)
		{
			if (b is MonoBehaviour m && m.awoken && b.gameObject.inScene) Call(m, "OnEnable");
		}
		static void Wake(MonoBehaviour m)
		{
			if (m.destroyed) return;
			if (!m.awoken) { m.awoken = true; Call(m, "Awake"); }
			if (m.enabled && m.gameObject.activeInHierarchy) Call(m, "OnEnable");
		}

		static IEnumerable<MonoBehaviour> Live() =>
			Objects.ToList().Where(g => g.activeInHierarchy).SelectMany(g => g.components.ToList()).OfType<MonoBehaviour>();
		static bool Runs(MonoBehaviour m) => !m.destroyed && m.enabled && m.gameObject.activeInHierarchy;

		/// <summary>Runs frames: Start, Update, coroutines, invokes, LateUpdate, OnGUI, then destroys and level loads.</summary>
		public static void Step(int frames = 1)
		{
			for (int i = 0; i < frames; i++) Frame();
		}

		static void Frame()
		{
			if (loading.Count > 0) Load();
			FrameCount++;
			Time.Advance(FrameTime);
			Input.BeginFrame();
			foreach (var a in answers.ToList()) { answers.Remove(a); a(); }
			foreach (var m in Live().ToList())
				if (Runs(m) && !m.started) { m.started = true; Call(m, "Start"); }
			Physics.Step();
			foreach (var m in Live().ToList()) if (Runs(m) && m.started) Call(m, "Update");
			foreach (var inv in invokes.ToList())
			{
				if (inv.at > Time.time || !invokes.Contains(inv)) continue;
				if (inv.owner.destroyed) { invokes.Remove(inv); continue; }
				invokes.Remove(inv);
				Call(inv.owner, inv.method);
			}
			ResumeRoutines(false);
			foreach (var m in Live().ToList()) if (Runs(m) && m.started) Call(m, "LateUpdate");
			GUI.Pass(Live().Where(m => Runs(m) && m.started).ToList());
			AfterGui?.Invoke();
			ResumeRoutines(true);
			foreach (var d in destroys.ToList())
				if (d.at <= Time.time) { destroys.Remove(d); DestroyNow(d.obj); }
			if (pendingLevel != null) LoadNow();
		}

		// ---- messages ----
		static readonly Dictionary<(Type, string), MethodInfo[]> methodCache = new Dictionary<(Type, string), MethodInfo[]>();
		internal static MethodInfo[] Methods(Type t, string name)
		{
			if (methodCache.TryGetValue((t, name), out var found)) return found;
			var list = new List<MethodInfo>();
			for (var b = t; b != null && b != typeof(MonoBehaviour); b = b.BaseType)
				list.AddRange(b.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(mi => mi.Name == name && !list.Any(o => o.GetBaseDefinition() == mi.GetBaseDefinition())));
			return methodCache[(t, name)] = list.ToArray();
		}

		/// <summary>Calls a script's engine callback by name, if it has one (a coroutine starts).</summary>
		internal static void Call(object target, string name) => TryCall(target, name, null);

		/// <summary>Calls a script's method by name as Unity does, with the argument if one is given (a coroutine starts); false when it has none.</summary>
		internal static bool TryCall(object target, string name, object arg)
		{
			var ms = Methods(target.GetType(), name);
			var mi = ms.FirstOrDefault(m => m.GetParameters().Length == (arg != null ? 1 : 0)) ?? ms.FirstOrDefault(m => m.GetParameters().Length <= 1);
			if (mi == null) return false;
			var ps = mi.GetParameters();
			object[] args = ps.Length == 0 ? null : new[] { Convert(arg, ps[0].ParameterType) };
			Run(target, mi, args);
			return true;
		}

		/// <summary>Runs a script's method as the engine does: an exception is logged, a coroutine starts.</summary>
		internal static void Run(object target, MethodInfo mi, object[] args)
		{
			object result;
			try
			{
				result = mi.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Error(e.InnerException, target, mi.Name);
				return;
			}
			if (result is IEnumerator ie && target is MonoBehaviour mb) StartCoroutine(mb, ie);
		}

		internal static object Convert(object value, Type to)
		{
			if (value == null) return to.IsValueType ? Activator.CreateInstance(to) : null;
			if (to.IsInstanceOfType(value)) return value;
			if (to.IsPrimitive && value is IConvertible) return System.Convert.ChangeType(value, to);
			return value;
		}

		internal static void Error(Exception e, object target, string method)
		{
			var at = e.StackTrace?.Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.Contains(".cs:line")) ?? "";
			Engine.Say($"{e.GetType().Name}: {e.Message} ({target.GetType().Name}.{method}) {at}".TrimEnd());
		}

		internal static void Send(GameObject go, string name, object value, SendMessageOptions options)
		{
			bool received = false;
			if (go.activeInHierarchy)
				foreach (var c in go.components.ToList())
					if (c is MonoBehaviour m && !m.destroyed && TryCall(m, name, value)) received = true;
			if (!received && options == SendMessageOptions.RequireReceiver)
				Engine.Say("SendMessage " + name + " has no receiver!");
		}
		static IEnumerable<GameObject> Tree(GameObject g) => new[] { g }.Concat(g.transform.children.ToList().SelectMany(c => Tree(c.gameObject)));

		/// <summary>Sends a message to every active object of the scene, as the engine does with its own events.</summary>
		public static void SendToAll(string name, object value = null)
		{
			foreach (var g in Objects.ToList()) if (g.activeInHierarchy && g.inScene) Send(g, name, value, SendMessageOptions.DontRequireReceiver);
		}

		// ---- coroutines and invokes ----
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator e, string name = null)
		{
			var handle = new Coroutine();
			if (e == null) { handle.done = true; return handle; }
			var r = new Routine { owner = owner, name = name, handle = handle };
			r.stack.Push(e);
			Advance(r);
			if (!handle.done) routines.Add(r);
			return handle;
		}

		/// <summary>Stops the owner's coroutines that were started by this method name, as Unity does.</summary>
		internal static void StopCoroutine(MonoBehaviour owner, string name)
		{
			foreach (var r in routines.Where(r => r.owner == owner && r.name == name).ToList()) { routines.Remove(r); r.handle.done = true; }
		}

		static void Advance(Routine r)
		{
			while (r.stack.Count > 0)
			{
				bool more;
				try { more = r.stack.Peek().MoveNext(); }
				catch (Exception e) { Error(e, r.owner, "coroutine"); more = false; r.stack.Clear(); break; }
				if (!more) { r.stack.Pop(); continue; }
				var y = r.stack.Peek().Current;
				if (y is IEnumerator nested) { r.stack.Push(nested); continue; }
				r.wait = y;
				r.frame = FrameCount;
				if (y is WaitForSeconds w) r.until = Time.time + w.seconds;
				return;
			}
			r.handle.done = true;
		}

		static bool Ready(Routine r, bool endOfFrame)
		{
			if (!endOfFrame && r.frame == FrameCount) return false; // as in Unity, not in the frame it yielded
			switch (r.wait)
			{
				case WaitForEndOfFrame _: return endOfFrame;
				case WaitForSeconds _: return !endOfFrame && Time.time >= r.until - 1e-5f;
				case Coroutine c: return !endOfFrame && c.done;
				case WWW w: w.Wait(); return !endOfFrame && w.isDone;
				default: return !endOfFrame;
			}
		}

		static void ResumeRoutines(bool endOfFrame)
		{
			foreach (var r in routines.ToList())
			{
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) { routines.Remove(r); r.handle.done = true; continue; }
				if (!Ready(r, endOfFrame)) continue;
				Advance(r);
				if (r.handle.done) routines.Remove(r);
			}
		}


		/// <summary>Delivers an answer of the network's at the start of the next frame, as it arrives after the call.</summary>
		internal static void Later(Action answer) => answers.Add(answer);

		internal static void Invoke(MonoBehaviour m, string method, float time) =>
			invokes.Add(new Invocation { owner = m, method = method, at = Time.time + time });

		// ---- instantiate and destroy ----
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			var srcGo = original as GameObject ?? (original as Component)?.gameObject;
			if (srcGo == null) { var copy = original.Copy(); copy.name = original.name + "(Clone)"; return copy; }
			var map = new Dictionary<Object, Object>();
			var go = CloneTree(srcGo, map, null);
			go.name = srcGo.name + "(Clone)";
			if (position.HasValue) go.transform.position = position.Value;
			if (rotation.HasValue) go.transform.rotation = rotation.Value;
			foreach (var c in map.Values.OfType<Component>()) Remap(c, map);
			if (go.activeInHierarchy) Enabled(go);
			return map[original];
		}

		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map, Transform parent)
		{
			var go = new GameObject(src.name, true) { tag = src.tag, layer = src.layer, activeSelf = src.activeSelf };
			map[src] = go; map[src.transform] = go.transform;
			go.transform.localPosition = src.transform.localPosition;
			go.transform.localRotation = src.transform.localRotation;
			go.transform.localScale = src.transform.localScale;
			if (parent != null) go.transform.SetParent(parent, false);
			foreach (var c in src.components.Skip(1))
			{
				var copy = (Component)c.Copy();
				copy.gameObject = go;
				if (copy is MonoBehaviour m) { m.awoken = false; m.started = false; }
				go.components.Add(copy);
				map[c] = copy;
			}
			foreach (var child in src.transform.children.ToList()) CloneTree(child.gameObject, map, go.transform);
			return go;
		}

		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			for (var t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					var v = f.GetValue(c);
					if (v is Object o && map.TryGetValue(o, out var n)) f.SetValue(c, n);
					else if (v is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
					{
						var b = (Array)a.Clone();
						for (int i = 0; i < b.Length; i++)
							if (b.GetValue(i) is Object e && map.TryGetValue(e, out var m)) b.SetValue(m, i);
						f.SetValue(c, b);
					}
				}
		}

		internal static void Destroy(Object o, float t)
		{
			if (o == null) return;
			destroys.Add((o, Time.time + t));
		}

		internal static void DestroyNow(Object o)
		{
			if ((object)o == null || o.destroyed) return;
			if (o is GameObject g) Remove(g);
			else if (o is Component c && !(c is Transform))
			{
				if (c is MonoBehaviour m) Call(m, "OnDestroy");
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
			else if (o is Transform tr) Remove(tr.gameObject);
			else o.destroyed = true;
		}

		static void Remove(GameObject g)
		{
			if (g.destroyed) return;
			foreach (var child in g.transform.children.ToList()) Remove(child.gameObject);
			foreach (var c in g.components.ToList()) if (c is MonoBehaviour m && m.awoken) Call(m, "OnDestroy");
			g.destroyed = true;
			foreach (var c in g.components) c.destroyed = true;
			g.transform.parent?.children.Remove(g.transform);
			Objects.Remove(g);
			routines.RemoveAll(r => r.owner.gameObject == g);
			invokes.RemoveAll(i => i.owner.gameObject == g);
		}

		// ---- levels ----
		internal static void LoadLevel(string name) => pendingLevel = name;
		internal static void LoadLevel(int index) => pendingLevel = index < levels.Count ? levels[index] : "level " + index;
		internal static int LevelIndex(string name)
		{
			if (!levels.Contains(name)) levels.Add(name);
			return levels.IndexOf(name);
		}

		static void LoadNow()
		{
			var name = pendingLevel;
			pendingLevel = null;
			foreach (var g in Objects.ToList()) if (!g.transform.root.gameObject.keep) Remove(g);
			Application.loadedLevelName = name;
			Application.loadedLevelIndex = LevelIndex(name);
			Say("Loaded level " + name);
			SendToAll("OnLevelWasLoaded", Application.loadedLevelIndex);
		}
		/// <summary>Names the scene being played, without loading anything (host).</summary>
		public static void SetLevel(string name)
		{
			Application.loadedLevelName = name;
			Application.loadedLevelIndex = LevelIndex(name);
		}
		/// <summary>The level the last LoadLevel loaded ("" before any).</summary>
		public static string Level => Application.loadedLevelName;

		// ---- host ----
		/// <summary>Logs one line of the host's own (levels, network events).</summary>
		internal static void Say(string line)
		{
			Log.Add(line);
			if (Echo) Console.WriteLine(line);
		}

		static readonly List<GameObject> loading = new List<GameObject>();

		/// <summary>
		/// Builds a scene object with the given components, as a scene would hold it: public
		/// object fields get blank placeholders named after the field, arrays are empty. It wakes
		/// (Awake, OnEnable) at the next Step, after the caller has set its fields.
		/// </summary>
		public static GameObject Create(string name, params System.Type[] components)
		{
			var go = new GameObject(name, true) { inScene = false };
			foreach (var t in components)
			{
				var c = go.AddComponent(t);
				// Each NetworkView of a scene has its own id, owned by the server.
				if (c is NetworkView v) v.viewID = Network.NewViewID(new NetworkPlayer());
				for (var ft = t; ft != null && ft.Assembly != typeof(Engine).Assembly; ft = ft.BaseType)
					foreach (var f in ft.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
					{
						if (f.IsInitOnly || f.GetValue(c) != null) continue;
						var ftype = f.FieldType;
						if (typeof(Object).IsAssignableFrom(ftype)) f.SetValue(c, Placeholder(ftype, f.Name));
						else if (ftype.IsArray) f.SetValue(c, Array.CreateInstance(ftype.GetElementType(), 0));
						else if (ftype == typeof(string)) f.SetValue(c, "");
						else if (ftype.IsClass && ftype.GetConstructor(System.Type.EmptyTypes) != null && !typeof(Delegate).IsAssignableFrom(ftype)) f.SetValue(c, Activator.CreateInstance(ftype));
					}
			}
			loading.Add(go);
			return go;
		}

		/// <summary>Takes an object that Create built out of the scene, as a prefab: it does not run, and Instantiate copies it.</summary>
		public static void MakePrefab(GameObject go)
		{
			foreach (var g in Tree(go)) { loading.Remove(g); Objects.Remove(g); g.inScene = false; }
		}

		/// <summary>Wakes the objects that Create built (the engine does it at the next frame).</summary>
		public static void Load()
		{
			var list = loading.ToList();
			loading.Clear();
			foreach (var g in list) if (!g.destroyed) g.inScene = true;
			foreach (var g in list) if (!g.destroyed && g.activeInHierarchy) Enabled(g);
		}

		/// <summary>A blank placeholder of a type (missing art, prefabs), not part of the scene.</summary>
		public static Object Placeholder(Type type, string name)
		{
			if (type == typeof(GameObject)) return new GameObject(name, false);
			if (typeof(Component).IsAssignableFrom(type))
			{
				var go = new GameObject(name, false);
				return type == typeof(Transform) ? go.transform : go.AddComponent(type);
			}
			var o = (Object)Activator.CreateInstance(type);
			o.name = name;
			return o;
		}

		/// <summary>Clicks a button (or toggle) by its caption, or "#N" for the Nth button drawn, in the next GUI pass.</summary>
		public static void Click(string caption) => GUI.clicks.Add(caption);
		/// <summary>Types text into the Nth text field (from 1) drawn in the next GUI pass.</summary>
		public static void Type(int field, string text) => GUI.typed[field] = text;
		/// <summary>Presses a key or button for the next frame.</summary>
		public static void Press(string key) => Input.Press(key);
		/// <summary>Holds a key or button down, or lets it go.</summary>
		public static void Hold(string key, bool down = true) => Input.Hold(key, down);
		public static void Axis(string name, float value) => Input.SetAxis(name, value);
		/// <summary>The device's tilt (Input.acceleration).</summary>
		public static void Tilt(Vector3 acceleration) => Input.acceleration = acceleration;
		public static void Gyro(Quaternion attitude, Vector3 rate) => Input.SetGyro(attitude, rate);
		/// <summary>Puts a finger on the screen at a point (pixels from the bottom left), or moves it there; null lifts it.</summary>
		public static void Touch(Vector2? position) => Input.SetTouch(position);
		/// <summary>The answer the network gives for a URL, instead of WWW fetching it.</summary>
		public static void Answer(string url, string text) => WWW.Answers[url] = text;
		/// <summary>The file that holds the stand-in master server's hosts.</summary>
		public static string HostFile { get => MasterServer.HostFile; set => MasterServer.HostFile = value; }
		/// <summary>Another player joins this peer's server.</summary>
		public static NetworkPlayer Join() => Network.AddPlayer();
		/// <summary>A player leaves this peer's server.</summary>
		public static void Leave(NetworkPlayer player) => Network.RemovePlayer(player);
		/// <summary>Gives a view to another player, as if that player had instantiated its object.</summary>
		public static void GiveTo(NetworkView view, int player) => Network.GiveTo(view, player);
		/// <summary>Another player's Network.Instantiate reaches this peer: the copy is that player's.</summary>
		public static Object InstantiateFrom(NetworkPlayer sender, Object prefab, Vector3 position, Quaternion rotation, int group) =>
			Network.InstantiateFrom(sender, prefab, position, rotation, group);
		/// <summary>A PlayerPrefs key as text: a whole number is stored as int, a decimal as float, "..." or else as string.</summary>
		public static void SetPref(string key, string text) { PlayerPrefs.SetParsed(key, text); PlayerPrefs.Changed.Add(key); }
		/// <summary>The PlayerPrefs keys written since the last Reset (and those SetPref gave), and how each reads now.</summary>
		public static IEnumerable<string> ChangedPrefs => PlayerPrefs.Changed;
		public static string ShowPref(string key) => PlayerPrefs.Format(key);
		/// <summary>Loads PlayerPrefs from a file, and saves them back to it.</summary>
		public static void LoadPrefs(string path) => PlayerPrefs.Load(path);
		public static void SavePrefs(string path) => PlayerPrefs.SaveTo(path);
		/// <summary>What the last GUI pass drew.</summary>
		public static IReadOnlyList<Drawn> Drawn => GUI.drawn;
		public static bool Shows(string caption) => GUI.drawn.Any(d => d.caption == caption);
	}
}
