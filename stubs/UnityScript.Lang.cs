// A small working replacement of the UnityScript runtime members that the compiled scripts call:
// the dynamic Array, the string length extension and Unity's late-bound call.
using System;
using System.Collections.Generic;
using Boo.Lang.Runtime;

namespace UnityScript.Lang
{
	public class Array
	{
		private readonly List<object> items;

		public Array(params object[] items)
		{
			this.items = new List<object>(items);
		}

		public static implicit operator Array(System.Array builtin)
		{
			object[] items = new object[builtin.Length];
			builtin.CopyTo(items, 0);
			return new Array(items);
		}

		public int length
		{
			get { return this.items.Count; }
		}

		public object this[int index]
		{
			get { return this.items[index]; }
		}

		public System.Array ToBuiltin(Type type)
		{
			System.Array builtin = System.Array.CreateInstance(type, this.items.Count);
			System.Array.Copy(this.items.ToArray(), builtin, this.items.Count);
			return builtin;
		}
	}

	public static class Extensions
	{
		public static int get_length(string value)
		{
			return value.Length;
		}
	}

	public static class UnityRuntimeServices
	{
		public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
		{
			return RuntimeServices.Invoke(target, name, args);
		}
	}
}
