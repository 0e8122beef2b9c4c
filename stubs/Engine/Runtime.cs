// Stand-in for the Boo and UnityScript runtime libraries that the converted scripts call
// (Boo.Lang.Runtime.RuntimeServices, UnityScript.Lang.Array, UnityBuiltins, UnityRuntimeServices).
// Not served by any registry: a small working replacement with only the members the scripts use.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == null || rhs == null) return lhs == rhs;
			if (IsNumber(lhs) && IsNumber(rhs)) return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			return lhs.Equals(rhs);
		}

		public static int UnboxInt32(object value) => Convert.ToInt32(value, CultureInfo.InvariantCulture);

		public static float UnboxSingle(object value) => Convert.ToSingle(value, CultureInfo.InvariantCulture);

		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value)) return value;
			if (toType == typeof(string)) return Convert.ToString(value, CultureInfo.InvariantCulture);
			return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
		}

		public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
		{
			// Only op_Division is served here, and any other operator name throws
			// NotSupportedException, unlike Boo's RuntimeServices, which dispatches the other
			// arithmetic and comparison operators as well.
			if (operatorName != "op_Division") throw new NotSupportedException(operatorName);
			if (lhs is int a && rhs is int b) return a / b;
			return Convert.ToSingle(lhs) / Convert.ToSingle(rhs);
		}

		public static string op_Addition(string lhs, object rhs) => lhs + Convert.ToString(rhs, CultureInfo.InvariantCulture);

		static bool IsNumber(object o) => o is int || o is float || o is double || o is long || o is short || o is byte;
	}
}

namespace UnityScript.Lang
{
	/// <summary>JavaScript-like growable array.</summary>
	public class Array
	{
		readonly List<object> items = new List<object>();

		public int length => items.Count;

		public object this[int index]
		{
			get => index >= 0 && index < items.Count ? items[index] : null;
			set
			{
				while (items.Count <= index) items.Add(null);
				items[index] = value;
			}
		}

		public int push(object value)
		{
			items.Add(value);
			return items.Count;
		}

		public void splice(int start, int deleteCount) => items.RemoveRange(start, Math.Min(deleteCount, items.Count - start));

		public static explicit operator Array(System.Array source)
		{
			var array = new Array();
			foreach (var item in source) array.push(item);
			return array;
		}
	}

	public static class UnityBuiltins
	{
		public static int parseInt(object value) => (int)ToNumber(value);

		public static float parseFloat(object value) => (float)ToNumber(value);

		static double ToNumber(object value) =>
			value is string s
				? (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d : 0)
				: Convert.ToDouble(value, CultureInfo.InvariantCulture);
	}

	public static class UnityRuntimeServices
	{
		public static object Invoke(Type type, string name, object[] args, Type scriptBaseType) =>
			type.GetMethod(name, BindingFlags.Public | BindingFlags.Static).Invoke(null, args);
	}
}
