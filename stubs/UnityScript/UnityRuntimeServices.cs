// Stands in for UnityScript.Lang.UnityRuntimeServices of the UnityScript runtime: late-bound member
// reads, method calls and for-in loops of compiled UnityScript, done by reflection.
using System;
using System.Collections;
using Boo.Lang.Runtime;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static object GetProperty(object target, string name)
		{
			return RuntimeServices.GetProperty(target, name);
		}

		// scriptBaseType is the script base class the compiler knew; the lookup needs no hint.
		public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
		{
			return RuntimeServices.Invoke(target, name, args);
		}

		// A for-in loop over a value: lists and arrays get an enumerator that can write the loop
		// variable back (see Update); other enumerables their own; else a GetEnumerator() found by name.
		public static IEnumerator GetEnumerator(object obj)
		{
			if (obj == null)
				throw new NullReferenceException("Cannot iterate over null.");
			if (obj is IList list)
				return new ListUpdateEnumerator(list);
			if (obj is IEnumerable enumerable)
				return enumerable.GetEnumerator();
			if (obj is IEnumerator enumerator)
				return enumerator;
			if (RuntimeServices.Invoke(obj, "GetEnumerator", new object[0]) is IEnumerator found)
				return found;
			throw new InvalidCastException(obj.GetType().FullName + " is not enumerable.");
		}

		// Writes the loop variable's new value back into the collection's current slot, so a loop
		// that changes value-type elements changes the list; other enumerators hold references already.
		public static void Update(IEnumerator enumerator, object newValue)
		{
			if (enumerator is ListUpdateEnumerator list)
				list.Set(newValue);
		}

		sealed class ListUpdateEnumerator : IEnumerator
		{
			readonly IList list;
			int index = -1;

			public ListUpdateEnumerator(IList list)
			{
				this.list = list;
			}

			public object Current
			{
				get { return list[index]; }
			}

			public bool MoveNext()
			{
				return ++index < list.Count;
			}

			public void Reset()
			{
				index = -1;
			}

			public void Set(object value)
			{
				if (index < 0 || index >= list.Count || ReferenceEquals(list[index], value))
					return;
				Type element = list is Array a ? a.GetType().GetElementType()
					: list.GetType().GetInterface("IList`1")?.GetGenericArguments()[0] ?? typeof(object);
				list[index] = RuntimeServices.Coerce(value, element);
			}
		}
	}
}
