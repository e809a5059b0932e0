// Stands in for UnityScript.Lang.Extensions of the UnityScript runtime: the `length` of arrays as
// compiled UnityScript reads it.
using System;

namespace UnityScript.Lang
{
	public static class Extensions
	{
		public static int get_length(this Array a)
		{
			return a.Length;
		}
	}
}
