// Stand-in for Unity's script runtime of converted UnityScript code (Boo.Lang and
// UnityScript.Lang), which no registry serves: only the members the scripts call.
using System;
using System.Globalization;

namespace Boo.Lang
{
	/// <summary>Holds the namespace the scripts import; nothing in it is used.</summary>
	internal static class RuntimeNamespace { }
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		static string Text(object o) => o is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : o?.ToString() ?? "";
		public static string op_Addition(string a, string b) => a + b;
		public static string op_Addition(string a, object b) => a + Text(b);
		public static string op_Addition(object a, string b) => Text(a) + b;
	}
}

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static int parseInt(string value) => int.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture);
		public static int parseInt(float value) => (int)value;
		public static int parseInt(int value) => value;
	}
}
