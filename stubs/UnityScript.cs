// Stand-in for the UnityScript runtime helpers (UnityScript.Lang) that compiled UnityScript calls:
// not the real library, only the members that the scripts in src/ call.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		private readonly List<object> items;

		public Array(params object[] items)
		{
			this.items = new List<object>(items);
		}

		public object this[int index] => items[index];

		public static implicit operator Array(string[] items) => new Array(items);
	}

	public static class UnityBuiltins
	{
		public static float parseFloat(int value) => value;
	}
}
