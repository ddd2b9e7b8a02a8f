// The start: does what Unity does when it loads a scene. It builds the objects named on its
// command line, runs frames, feeds input, and prints what the game drew and did.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Program keeps all its state in static fields (the frame schedule and the built objects), so one
/// process runs one scene; Run reads every argument in one pass, builds the scene, runs the frames
/// and then prints the results.
/// </summary>
static class Program
{
	/// <summary>
	/// Printed on --help, on an empty command line and after any ArgumentException that Run throws.
	/// </summary>
	const string Usage = @"usage: dotnet run --project player -- [options] OBJECT...
  OBJECT                 Name=Comp1+Comp2, or just Comp: a GameObject with those components
  --set Name.field=V     a public field of a component of Name (numbers, strings, bools, enums,
                         x,y[,z] vectors, comma-separated arrays, other objects by name, or
                         null for an object field left empty); Name.Component.field=V sets
                         that component's field where two components have one of that name
  --tag Name=tag  --at Name=x,y,z  --parent Child=Parent  --inactive Name
  --prefab Name          Name is a prefab, not in the scene: it does not run, Instantiate copies it
  --pref key=value       a PlayerPrefs key before the first frame
  --prefs FILE           loads PlayerPrefs from FILE and saves them back at the end
  --level NAME           the name of the scene being played (Application.loadedLevelName)
  --frames N (100)  --dt SECONDS (0.02)  --screen WxH (1200x720)  --platform NAME (Android)
  --click CAPTION[@F]    clicks a button or toggle by caption, or #N for the Nth button drawn
  --type N=TEXT[@F]      types TEXT into the Nth text field drawn
  --key NAME[@F]         presses a key or button at frame F;  --hold NAME keeps it down
  --release NAME@F       lets a held key or button go at frame F
  --axis NAME=V  --tilt x,y,z[@F]  --gyro x,y,z (rotation rate)
  --touch x,y[@F]        puts a finger there (or moves it) from frame F; --touch up@F lifts it
  --web URL=TEXT         the answer the network gives for URL (split at the last =)
  --join[@F]             another player joins this server at frame F
  --leave[@F]            the player who joined last leaves at frame F
  --show Name[.field]    prints at the end an object's position, rotation and state, or a field
                         (or property; Name.field.member or Name.Component.member goes further)
  --send Name.Msg[=V][@F] sends a message (with a value parsed for its parameter) at frame F
  --remote Name[@F]      Name is another player's: a prefab is network-instantiated by the last
                         player who joined; a scene object's NetworkView is given to that player
  --rpc Name.M[=A,B][@F] an RPC from another peer reaches object Name's NetworkView (numbers or text)";

	static readonly Dictionary<int, List<Action>> at = new Dictionary<int, List<Action>>();
	static void At(int frame, Action a) { if (!at.TryGetValue(frame, out var l)) at[frame] = l = new List<Action>(); l.Add(a); }

	static (string value, int frame) Timed(string s, int dflt = 1)
	{
		int i = s.LastIndexOf('@');
		if (i > 0 && int.TryParse(s.Substring(i + 1), out var f)) return (s.Substring(0, i), f);
		return (s, dflt);
	}

	/// <summary>
	/// Splits at the first separator only, so the right side may hold more of it: "Hero.Gun.ammo=5"
	/// with '=' gives ("Hero.Gun.ammo", "5"), then '.' gives ("Hero", "Gun.ammo").
	/// </summary>
	static (string, string) Pair(string s, char sep)
	{
		int i = s.IndexOf(sep);
		if (i < 0) throw new ArgumentException("expected " + sep + " in " + s);
		return (s.Substring(0, i), s.Substring(i + 1));
	}

	/// <summary>
	/// The invariant culture makes "0.5" parse the same whatever the machine's locale.
	/// </summary>
	static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);
	static Vector3 V(string s)
	{
		var p = s.Split(',').Select(F).ToArray();
		// Missing parts become 0, so "3" gives (3,0,0) and "1,2" gives (1,2,0); parts after the
		// third are ignored.
		return new Vector3(p[0], p.Length > 1 ? p[1] : 0, p.Length > 2 ? p[2] : 0);
	}

	/// <summary>
	/// Exit code 2 for an empty command line or a bad option, 0 for --help or a finished run; only
	/// ArgumentException is caught here.
	/// </summary>
	static int Main(string[] args)
	{
		if (args.Length == 0 || args.Contains("--help")) { Console.WriteLine(Usage); return args.Length == 0 ? 2 : 0; }
		try { return Run(args); }
		catch (ArgumentException e) { Console.Error.WriteLine("player: " + e.Message); Console.Error.WriteLine(Usage); return 2; }
	}

	static int Run(string[] args)
	{
		// Engine is reset before parsing because options such as --pref, --hold, --axis and --web
		// act on it at once, while the loop is still reading.
		Engine.Reset();
		Engine.Echo = true;
		int frames = 100;
		string prefsFile = null;
		var objects = new List<(string name, string[] comps)>();
		var sets = new List<(string obj, string field, string value)>();
		// Steps that need the built objects; they run once, in command-line order, after all --set
		// values are applied.
		var after = new List<Action>();
		var shows = new List<string>();
		var prefabs = new List<string>();

		for (int i = 0; i < args.Length; i++)
		{
			string a = args[i];
			// Moves i past the value so that the value is not read again as an option.
			string Next() => i + 1 < args.Length ? args[++i] : throw new ArgumentException(a + " needs a value");
			switch (a)
			{
				case "--frames": frames = int.Parse(Next()); break;
				case "--dt": Engine.FrameTime = F(Next()); break;
				case "--screen": { var (w, h) = Pair(Next(), 'x'); Screen.width = int.Parse(w); Screen.height = int.Parse(h); break; }
				case "--platform": Application.platform = Enum.Parse<RuntimePlatform>(Next(), true); break;
				case "--level": { var n = Next(); after.Add(() => Engine.SetLevel(n)); break; }
				case "--pref": { var (k, v) = Pair(Next(), '='); Engine.SetPref(k, v); break; }
				// The file is remembered as well, so the prefs are written back to it after the
				// last frame.
				case "--prefs": prefsFile = Next(); Engine.LoadPrefs(prefsFile); break;
				case "--set": { var (target, v) = Pair(Next(), '='); var (o, f) = Pair(target, '.'); sets.Add((o, f, v)); break; }
				case "--tag": { var (o, t) = Pair(Next(), '='); after.Add(() => Obj(o).tag = t); break; }
				case "--at": { var (o, p) = Pair(Next(), '='); after.Add(() => Obj(o).transform.position = V(p)); break; }
				case "--parent": { var (c, p) = Pair(Next(), '='); after.Add(() => Obj(c).transform.SetParent(Obj(p).transform, false)); break; }
				case "--inactive": { var o = Next(); after.Add(() => Obj(o).SetActive(false)); break; }
				case "--prefab": { var o = Next(); prefabs.Add(o); break; }
				case "--click": { var (c, f) = Timed(Next()); At(f, () => Engine.Click(c)); break; }
				case "--type": { var (t, f) = Timed(Next()); var (n, text) = Pair(t, '='); At(f, () => Engine.Type(int.Parse(n), text)); break; }
				case "--key": { var (k, f) = Timed(Next()); At(f, () => Engine.Press(k)); break; }
				// A held key is down from before frame 1; only --release lets it go, at its frame.
				case "--hold": { var k = Next(); Engine.Hold(k); break; }
				case "--release": { var (k, f) = Timed(Next()); At(f, () => Engine.Hold(k, false)); break; }
				case "--axis": { var (n, v) = Pair(Next(), '='); Engine.Axis(n, F(v)); break; }
				case "--tilt": { var (v, f) = Timed(Next()); At(f, () => Engine.Tilt(V(v))); break; }
				// Only the rotation rate comes from the command line; the attitude stays at
				// identity.
				case "--gyro": { var v = V(Next()); Engine.Gyro(Quaternion.identity, v); break; }
				case "--touch":
					{
						var (p, f) = Timed(Next());
						// "up" passes null and lifts the finger; any other text is x,y, and the z
						// that V adds is dropped.
						At(f, () => Engine.Touch(p == "up" ? (Vector2?)null : (Vector2)V(p)));
						break;
					}
				case "--show": shows.Add(Next()); break;
				// Deferred so that SendAt can find the object and its method's parameter type once
				// the objects exist; SendAt then queues the send for frame f.
				case "--send": { var (t, f) = Timed(Next()); after.Add(() => SendAt(t, f)); break; }
				case "--rpc":
					{
						var (t, f) = Timed(Next());
						// An RPC without arguments gets an "=" added so the split does not throw:
						// "Net.Hit@4" becomes ("Net", "Hit=") and so method Hit with an empty
						// argument list.
						var (o, m) = Pair(t.Contains('=') ? t : t + "=", '.');
						var (method, list) = Pair(m, '=');
						// Each argument is an int when it parses as one, else text: "3,ann,1.5"
						// gives 3, "ann" and "1.5", so a decimal reaches the RPC as a string.
						var rpcArgs = list.Length == 0 ? new object[0] : list.Split(',').Select(x => int.TryParse(x, out var n) ? n : (object)x).ToArray();
						At(f, () => Obj(o).GetComponent<NetworkView>().RPC(method, RPCMode.All, rpcArgs));
						break;
					}
				case "--remote":
					{
						// The prefab list is checked when the action runs, so --prefab may come
						// after --remote; with no connection at that frame the ArgumentException
						// leaves Run and Main reports it.
						var (n, f) = Timed(Next());
						At(f, () =>
						{
							var go = Obj(n);
							if (prefabs.Contains(n))
								Engine.InstantiateFrom(Network.connections.Length > 0 ? Network.connections.Last() : throw new ArgumentException("--remote needs --join or a server"), go, Vector3.zero, Quaternion.identity, 0);
							else Engine.GiveTo(go.GetComponent<NetworkView>(), 1);
						});
						break;
					}
				// Split at the last '=' so the URL may hold its own: "score?id=7=ok" gives the URL
				// "score?id=7" and the answer "ok".
				case "--web": { var w = Next(); int k = w.LastIndexOf('='); if (k < 0) throw new ArgumentException("expected = in " + w); Engine.Answer(w.Substring(0, k), w.Substring(k + 1)); break; }
				default:
					// --join and --leave carry their frame inside the option itself, so they are
					// matched by prefix; --leave removes whichever player joined last at the time
					// it runs.
					if (a.StartsWith("--join")) { var (_, f) = Timed(a); At(f, () => Engine.Join()); break; }
					if (a.StartsWith("--leave")) { var (_, f) = Timed(a); At(f, () => Engine.Leave(Network.connections.Last())); break; }
					if (a.StartsWith("--")) throw new ArgumentException("unknown option " + a);
					var eq = a.IndexOf('=');
					// "Hero=Joystick+PerFrameRaycast" builds Hero with two components, and
					// "Joystick" alone builds an object named Joystick holding a Joystick; empty
					// pieces from "A=B++C" are dropped.
					objects.Add(eq < 0 ? (a, new[] { a }) : (a.Substring(0, eq), a.Substring(eq + 1).Split('+', StringSplitOptions.RemoveEmptyEntries)));
					break;
			}
		}

		// Every object is built before any field is set, so a --set may name an object that comes
		// later on the command line; prefabs are marked last, so their fields, tags and positions
		// are in place first.
		foreach (var (name, comps) in objects)
			built[name] = Engine.Create(name, comps.Select(FindType).ToArray());
		foreach (var (o, f, v) in sets) Set(o, f, v);
		foreach (var a in after) a();
		foreach (var p in prefabs) Engine.MakePrefab(Obj(p));

		// Starts empty, so frames that draw nothing print nothing until something has been drawn.
		string lastDrawn = "";
		Engine.AfterGui = () =>
		{
			// The frame's drawing is printed only when it differs from the previous frame's, which
			// keeps long runs short.
			var drawn = string.Join("\n", Engine.Drawn.Select(d => "  " + d));
			if (drawn != lastDrawn) Console.WriteLine($"frame {Engine.FrameCount} ({Time.time:0.00}s) drew:" + (drawn == "" ? " nothing" : "\n" + drawn));
			lastDrawn = drawn;
		};
		for (int frame = 1; frame <= frames; frame++)
		{
			if (at.TryGetValue(frame, out var actions)) foreach (var a in actions) a();
			Engine.Step();
		}

		Console.WriteLine($"after {frames} frames ({Time.time:0.00}s), level \"{Application.loadedLevelName}\"");
		// Only the keys the run changed are printed.
		foreach (var k in Engine.ChangedPrefs) Console.WriteLine($"  pref {k} = {Engine.ShowPref(k)}");
		foreach (var s in shows) Console.WriteLine("  " + s + " = " + Show(s));
		if (prefsFile != null) Engine.SavePrefs(prefsFile);
		return 0;
	}

	static Type FindType(string name)
	{
		// The engine's own assembly is searched before the game's, each by the name as given and
		// then with the UnityEngine prefix, and only Component types count; so "Transform"
		// resolves to UnityEngine.Transform.
		var t = new[] { typeof(Engine).Assembly, Assembly.Load("Game") }.Select(asm => asm.GetType(name) ?? asm.GetType("UnityEngine." + name)).FirstOrDefault(x => x != null && typeof(Component).IsAssignableFrom(x));
		if (t == null) throw new ArgumentException("no component called " + name);
		return t;
	}

	// The objects as built, by the names the command line gave them (scripts may rename them).
	static readonly Dictionary<string, GameObject> built = new Dictionary<string, GameObject>();

	static string Show(string what)
	{
		var path = what.Split('.');
		// The object given under that name while it is in the scene (scripts may rename it), else
		// a scene object of that name (a prefab's copy), else the prefab itself.
		var given = built.TryGetValue(path[0], out var b) && b != null ? b : null;
		var go = given != null && Engine.Objects.Contains(given) ? given : Engine.Objects.FirstOrDefault(g => g.name == path[0]) ?? given;
		if (go == null) return "(gone)";
		if (path.Length == 1)
			return $"position {go.transform.position}, rotation {go.transform.eulerAngles}, {(go.activeInHierarchy ? "active" : "inactive")}";
		// Name.field, or further: Name.field.member... and Name.Component.member...
		var comps = go.GetComponents(typeof(Component));
		// With three or more parts, the second is tried first as a component type name:
		// "Hero.Joystick.position" reads the Joystick component's position. When no component has
		// that name, the second part is read as a field instead.
		object value = path.Length > 2 ? comps.FirstOrDefault(c => c.GetType().Name == path[1]) : null;
		if (value == null)
		{
			// A field, public or not, on any component wins over a property; components are
			// searched in order, Transform first.
			var owner = comps.FirstOrDefault(c => c.GetType().GetField(path[1], Fields) != null) ?? comps.FirstOrDefault(c => c.GetType().GetProperty(path[1]) != null);
			if (owner == null) return "(no such field)";
			// Member gives null for a missing member and passes null on, and Convert.ToString
			// turns null into an empty string.
			value = path.Skip(1).Aggregate((object)owner, Member);
		}
		else value = path.Skip(2).Aggregate(value, Member);
		// Arrays are printed as "[a, b, c]".
		return value is Array a ? "[" + string.Join(", ", a.Cast<object>()) + "]" : Convert.ToString(value, CultureInfo.InvariantCulture);
	}

	static void SendAt(string s, int frame)
	{
		// Split at the first '=', so the sent value may contain '='.
		var (target, v) = s.Contains('=') ? Pair(s, '=') : (s, null);
		var (o, m) = Pair(target, '.');
		var go = Obj(o);
		// Any instance method of that name on the first component that has one, of any visibility,
		// gives the parameter type; "--send Shop.malisa@3" finds a method without parameters and
		// so sends null.
		var p = go.GetComponents(typeof(Component)).Select(c => c.GetType().GetMethod(m, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)).FirstOrDefault(x => x != null)?.GetParameters();
		At(frame, () => go.SendMessage(m, v == null || p == null || p.Length == 0 ? null : Parse(v, p[0].ParameterType, m)));
	}

	/// <summary>
	/// Non-public fields are included so private state can be set and shown; GetField does not
	/// return private fields declared in a base class.
	/// </summary>
	const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
	/// <summary>A field (public or not), else a property, of an object.</summary>
	static object Member(object o, string name) =>
		o?.GetType().GetField(name, Fields) is FieldInfo f ? f.GetValue(o) : o?.GetType().GetProperty(name)?.GetValue(o);

	/// <summary>The object built under that name, else a scene object of that name.</summary>
	static GameObject Find(string name) =>
		(built.TryGetValue(name, out var b) && b ? b : null) ?? Engine.Objects.FirstOrDefault(g => g.name == name);
	static GameObject Obj(string name) => Find(name) ?? throw new ArgumentException("no object called " + name);

	static void Set(string obj, string field, string value)
	{
		var go = Obj(obj);
		// Name.Component.field sets that component's field, where two have one name.
		var (comp, name) = field.Contains('.') ? Pair(field, '.') : (null, field);
		// Components are matched by simple type name; only the first, in component order, that
		// declares the field is set.
		foreach (var c in go.GetComponents(typeof(Component)).Where(c => comp == null || c.GetType().Name == comp))
		{
			var f = c.GetType().GetField(name, Fields);
			if (f == null) continue;
			f.SetValue(c, Parse(value, f.FieldType, name));
			return;
		}
		throw new ArgumentException($"{obj} has no field {field}");
	}

	static object Parse(string s, Type t, string field)
	{
		if (t == typeof(string)) return s;
		if (t == typeof(int)) return int.Parse(s, CultureInfo.InvariantCulture);
		if (t == typeof(float)) return F(s);
		if (t == typeof(double)) return double.Parse(s, CultureInfo.InvariantCulture);
		// Only "1" and "true" in any case give true; "yes" gives false.
		if (t == typeof(bool)) return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
		if (t.IsEnum) return Enum.Parse(t, s, true);
		if (t == typeof(Vector3)) return V(s);
		if (t == typeof(Vector2)) return (Vector2)V(s);
		if (t == typeof(LayerMask)) return (LayerMask)int.Parse(s);
		if (t == typeof(NetworkViewID)) return Obj(s).GetComponent<NetworkView>().viewID;
		// A Rect needs four numbers; a Color without a fourth takes alpha 1.
		if (t == typeof(Rect)) { var p = s.Split(',').Select(F).ToArray(); return new Rect(p[0], p[1], p[2], p[3]); }
		if (t == typeof(Color)) { var p = s.Split(',').Select(F).ToArray(); return new Color(p[0], p[1], p[2], p.Length > 3 ? p[3] : 1); }
		if (t.IsArray)
		{
			// Each element is one comma-separated piece, so an empty value gives an empty array,
			// and for Vector3[] "1,2" gives (1,0,0) and (2,0,0).
			var parts = s.Length == 0 ? new string[0] : s.Split(',');
			var arr = Array.CreateInstance(t.GetElementType(), parts.Length);
			for (int i = 0; i < parts.Length; i++) arr.SetValue(Parse(parts[i], t.GetElementType(), field + i), i);
			return arr;
		}
		if (typeof(UnityEngine.Object).IsAssignableFrom(t))
		{
			// "null" leaves the field empty; a name not found gives a placeholder object of the
			// field's type instead of an error.
			if (s == "null") return null;
			var go = Find(s);
			if (go == null) return Engine.Placeholder(t, s);
			if (t == typeof(GameObject)) return go;
			if (t == typeof(Transform)) return go.transform;
			return go.GetComponent(t) ?? throw new ArgumentException($"{s} has no {t.Name} for {field}");
		}
		throw new ArgumentException($"cannot set a {t.Name} from the command line ({field})");
	}
}
