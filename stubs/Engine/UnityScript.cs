// Stand-in for the UnityScript runtime's dynamic array (UnityScript.Lang.Array).
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> items;
		public Array(params object[] items) { this.items = new List<object>(items ?? new object[0]); }
		public int length => items.Count;
		public object this[int index] { get => items[index]; set => items[index] = value; }
		public void Add(object value) => items.Add(value);
	}
}
