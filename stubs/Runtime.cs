// Stand-in for the UnityScript runtime that the scripts compiled from UnityScript call
// (Boo.Lang.Runtime.RuntimeServices and UnityScript.Lang.UnityRuntimeServices):
// late binding by reflection and numeric conversion, with only the members that src/ calls.
using System;
using System.Linq;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static void SetProperty(object target, string name, object value)
		{
			var property = target.GetType().GetProperty(name);
			if (property != null) property.SetValue(target, Coerce(value, property.PropertyType));
			else
			{
				var field = target.GetType().GetField(name);
				field.SetValue(target, Coerce(value, field.FieldType));
			}
		}

		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}

		/// <summary>
		/// Only subtraction, less-than and greater-than-or-equal are handled here, and any other
		/// operator name throws MissingMethodException, whereas Boo's runtime dispatches its binary
		/// operators generally.
		/// </summary>
		public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
		{
			double a = Convert.ToDouble(lhs), b = Convert.ToDouble(rhs);
			switch (operatorName)
			{
				case "op_Subtraction": return lhs is int && rhs is int ? (object)((int)lhs - (int)rhs) : a - b;
				case "op_LessThan": return a < b;
				case "op_GreaterThanOrEqual": return a >= b;
			}
			throw new MissingMethodException(operatorName);
		}

		public static bool ToBool(object value)
		{
			return value != null && Convert.ToBoolean(value);
		}

		public static int UnboxInt32(object value)
		{
			return Convert.ToInt32(value);
		}

		public static float UnboxSingle(object value)
		{
			return Convert.ToSingle(value);
		}

		public static bool EqualityOperator(object lhs, object rhs)
		{
			return Equals(lhs, rhs);
		}

		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value)) return value;
			if (toType.IsArray)
			{
				var from = (Array)value;
				var to = Array.CreateInstance(toType.GetElementType(), from.Length);
				for (int i = 0; i < from.Length; i++) to.SetValue(Coerce(from.GetValue(i), toType.GetElementType()), i);
				return to;
			}
			return Convert.ChangeType(value, toType);
		}
	}
}

namespace UnityScript.Lang
{
	using Boo.Lang.Runtime;

	public static class UnityRuntimeServices
	{
		public static object GetProperty(object target, string name)
		{
			var property = target.GetType().GetProperty(name);
			return property != null ? property.GetValue(target) : target.GetType().GetField(name).GetValue(target);
		}

		public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
		{
			// Takes the first public method whose name and argument count match, ignoring argument
			// types and scriptBaseType, whereas Boo's runtime chooses among overloads by the
			// arguments given.
			var method = target.GetType().GetMethods().First(m => m.Name == name && m.GetParameters().Length == args.Length);
			var parameters = method.GetParameters();
			return method.Invoke(target, args.Select((a, i) => RuntimeServices.Coerce(a, parameters[i].ParameterType)).ToArray());
		}
	}
}
