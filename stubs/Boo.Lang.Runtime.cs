// A small working replacement of the Boo runtime services that the compiled UnityScript
// calls: string concatenation, coercion, late-bound calls and Boo's array indexing.
using System;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// A string and any value, concatenated; null reads as an empty string.
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}

		public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
		{
			if (operatorName == "op_Addition" && (lhs is string || rhs is string))
			{
				return string.Concat(lhs, rhs);
			}
			throw new MissingMethodException("RuntimeServices", operatorName);
		}

		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value))
			{
				return value;
			}
			return Convert.ChangeType(value, toType);
		}

		// Calls the public method of that name and arity, each argument converted to its parameter's type.
		public static object Invoke(object target, string name, object[] args)
		{
			foreach (MethodInfo method in target.GetType().GetMethods())
			{
				ParameterInfo[] parameters = method.GetParameters();
				if (method.Name != name || parameters.Length != args.Length)
				{
					continue;
				}
				object[] converted = new object[args.Length];
				for (int i = 0; i < args.Length; i++)
				{
					converted[i] = Coerce(args[i], parameters[i].ParameterType);
				}
				return method.Invoke(target, converted);
			}
			throw new MissingMethodException(target.GetType().Name, name);
		}

		// A negative index counts from the end.
		public static int NormalizeArrayIndex(Array array, int index)
		{
			return index < 0 ? index + array.Length : index;
		}

		public static bool ToBool(object value)
		{
			return value is bool ? (bool) value : value != null;
		}

		public static bool EqualityOperator(object lhs, object rhs)
		{
			return object.Equals(lhs, rhs);
		}
	}
}
