// Stand-in for UnityScript's dynamic Array (UnityScript.Lang).
using System;
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> items = new List<object>();

		public int length { get { return items.Count; } }

		public object this[int index] { get { return items[index]; } }

		public int Push(object value)
		{
			items.Add(value);
			return items.Count;
		}

		public void Clear() { items.Clear(); }

		/// <summary>Copies the items into a typed array of the given element type.</summary>
		public System.Array ToBuiltin(Type type)
		{
			System.Array result = System.Array.CreateInstance(type, items.Count);
			for (int i = 0; i < items.Count; i++) result.SetValue(Boo.Lang.Runtime.RuntimeServices.Coerce(items[i], type), i);
			return result;
		}
	}
}
