// Stands in for Boo.Lang.Runtime.RuntimeServices of the Boo runtime: the late-bound operations of
// compiled UnityScript (equality and operators with numeric promotion, member access by name,
// indexer stores, truth tests, conversions), done by reflection on the objects given.
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Numerics;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		const BindingFlags Declared = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		static readonly ConcurrentDictionary<(Type, string), MethodInfo[]> operators = new();

		// ---- equality and operators ----

		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (ReferenceEquals(lhs, rhs))
				return true;
			if (IsNumber(lhs) && IsNumber(rhs))
				return (bool)Arithmetic("op_Equality", lhs, rhs);
			// A type's own == decides first, so that e.g. an engine object can equal null.
			if (TryUserOperator("op_Equality", lhs, rhs, out object result))
				return ToBool(result);
			return lhs != null && rhs != null && lhs.Equals(rhs);
		}

		public static bool op_Inequality(string lhs, string rhs)
		{
			return !string.Equals(lhs, rhs);
		}

		public static string op_Addition(string lhs, string rhs)
		{
			return lhs + rhs;
		}

		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + Text(rhs);
		}

		// operatorName is the CLR name: op_Addition, op_Subtraction, op_Multiply, op_Division,
		// op_Modulus, op_LessThan, op_GreaterThan, op_LessThanOrEqual, op_GreaterThanOrEqual,
		// op_Equality, op_Inequality, or any operator a type declares (e.g. a vector's op_Multiply).
		public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
		{
			if (operatorName == "op_Equality")
				return EqualityOperator(lhs, rhs);
			if (operatorName == "op_Inequality")
				return !EqualityOperator(lhs, rhs);
			if (IsNumber(lhs) && IsNumber(rhs))
			{
				object value = Arithmetic(operatorName, lhs, rhs);
				if (value != null)
					return value;
			}
			if (operatorName == "op_Addition" && (lhs is string || rhs is string))
				return Text(lhs) + Text(rhs);
			if (TryUserOperator(operatorName, lhs, rhs, out object result))
				return result;
			throw new InvalidOperationException(string.Format("Operator {0} is not defined for {1} and {2}.",
				operatorName, lhs == null ? "null" : lhs.GetType().FullName, rhs == null ? "null" : rhs.GetType().FullName));
		}

		public static bool ToBool(object value)
		{
			if (value == null)
				return false;
			if (value is bool b)
				return b;
			if (IsNumber(value))
				return Convert.ToDouble(value, CultureInfo.InvariantCulture) != 0;
			// A type's own truth test (an implicit conversion to bool) decides, e.g. a destroyed object.
			foreach (MethodInfo m in Operators(value.GetType(), "op_Implicit"))
				if (m.ReturnType == typeof(bool) && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsInstanceOfType(value))
					return (bool)Call(m, null, new[] { value });
			return true;
		}

		static bool IsNumber(object o)
		{
			return Rank(o) > 0;
		}

		// Promotion order: int-sized < long < ulong < float < double < decimal.
		static int Rank(object o)
		{
			switch (o == null || o is Enum ? TypeCode.Empty : Type.GetTypeCode(o.GetType()))
			{
				case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16: case TypeCode.UInt16: case TypeCode.Int32: return 1;
				case TypeCode.UInt32: case TypeCode.Int64: return 2;
				case TypeCode.UInt64: return 3;
				case TypeCode.Single: return 4;
				case TypeCode.Double: return 5;
				case TypeCode.Decimal: return 6;
				default: return 0;
			}
		}

		// Both operands as the wider type; null when the operator is no arithmetic one.
		static object Arithmetic(string op, object lhs, object rhs)
		{
			switch (Math.Max(Rank(lhs), Rank(rhs)))
			{
				case 1: return Apply<int>(op, lhs, rhs);
				case 2: return Apply<long>(op, lhs, rhs);
				case 3: return Apply<ulong>(op, lhs, rhs);
				case 4: return Apply<float>(op, lhs, rhs);
				case 5: return Apply<double>(op, lhs, rhs);
				default: return Apply<decimal>(op, lhs, rhs);
			}
		}

		static object Apply<T>(string op, object lhs, object rhs) where T : INumber<T>
		{
			T x = (T)Convert.ChangeType(lhs, typeof(T), CultureInfo.InvariantCulture);
			T y = (T)Convert.ChangeType(rhs, typeof(T), CultureInfo.InvariantCulture);
			switch (op)
			{
				case "op_Addition": return x + y;
				case "op_Subtraction": return x - y;
				case "op_Multiply": return x * y;
				case "op_Division": return x / y;
				case "op_Modulus": return x % y;
				case "op_LessThan": return x < y;
				case "op_GreaterThan": return x > y;
				case "op_LessThanOrEqual": return x <= y;
				case "op_GreaterThanOrEqual": return x >= y;
				case "op_Equality": return x == y;
				case "op_Inequality": return x != y;
				default: return null;
			}
		}

		static bool TryUserOperator(string op, object lhs, object rhs, out object result)
		{
			object[] args = { lhs, rhs };
			MethodBase m = Pick(args.Where(a => a != null).SelectMany(a => Operators(a.GetType(), op)), args, out object[] bound);
			result = m == null ? null : Call(m, null, bound);
			return m != null;
		}

		static MethodInfo[] Operators(Type type, string name)
		{
			return operators.GetOrAdd((type, name), key => key.Item1
				.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy)
				.Where(m => m.Name == key.Item2).ToArray());
		}

		static string Text(object o)
		{
			return o == null ? "" : Convert.ToString(o, CultureInfo.InvariantCulture);
		}

		// ---- conversions ----

		public static object Coerce(object value, Type toType)
		{
			if (TryCoerce(value, toType, out object result))
				return result;
			throw new InvalidCastException(string.Format("Cannot convert {0} to {1}.",
				value == null ? "null" : value.GetType().FullName, toType.FullName));
		}

		static bool TryCoerce(object value, Type to, out object result)
		{
			result = value;
			if (to.IsByRef)
				to = to.GetElementType();
			if (value == null)
				return !to.IsValueType || Nullable.GetUnderlyingType(to) != null;
			if (to.IsInstanceOfType(value))
				return true;
			to = Nullable.GetUnderlyingType(to) ?? to;
			try
			{
				if (to.IsEnum && (IsNumber(value) || value is Enum))
				{
					result = Enum.ToObject(to, Convert.ChangeType(value, Enum.GetUnderlyingType(to), CultureInfo.InvariantCulture));
					return true;
				}
				if ((IsNumber(value) || value is Enum) && (to.IsPrimitive && to != typeof(bool) && to != typeof(char) && to != typeof(IntPtr) && to != typeof(UIntPtr) || to == typeof(decimal)))
				{
					result = Convert.ChangeType(value, to, CultureInfo.InvariantCulture);
					return true;
				}
			}
			catch (OverflowException)
			{
				return false;
			}
			// A conversion operator declared by either type.
			foreach (Type owner in new[] { to, value.GetType() })
				foreach (string name in new[] { "op_Implicit", "op_Explicit" })
					foreach (MethodInfo m in Operators(owner, name))
						if (to.IsAssignableFrom(m.ReturnType) && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsInstanceOfType(value))
						{
							result = Call(m, null, new[] { value });
							return true;
						}
			return false;
		}

		// The first candidate that takes the arguments as they are, else the first that takes them
		// converted; null if none.
		static MethodBase Pick(IEnumerable<MethodBase> candidates, object[] args, out object[] bound)
		{
			MethodBase[] all = candidates.ToArray();
			foreach (bool exact in new[] { true, false })
				foreach (MethodBase m in all)
					if (!m.ContainsGenericParameters && TryBind(m.GetParameters(), args, exact, out bound))
						return m;
			bound = null;
			return null;
		}

		// Matches arguments to parameters (trailing optional ones may be left out) and converts them.
		static bool TryBind(ParameterInfo[] ps, object[] args, bool exact, out object[] bound)
		{
			bound = null;
			if (args.Length > ps.Length || ps.Skip(args.Length).Any(p => !p.IsOptional))
				return false;
			object[] converted = new object[ps.Length];
			for (int i = 0; i < ps.Length; i++)
			{
				if (i >= args.Length)
					converted[i] = Type.Missing;
				else if (exact ? !(args[i] == null ? !ps[i].ParameterType.IsValueType : ps[i].ParameterType.IsInstanceOfType(args[i]))
					: !TryCoerce(args[i], ps[i].ParameterType, out converted[i]))
					return false;
				else if (exact)
					converted[i] = args[i];
			}
			bound = converted;
			return true;
		}

		// ---- members by name ----

		// A Type as target means its static members (as `Mathf.PI` compiles); else the instance's,
		// public or not, declared on its class or any base class.
		static MemberInfo FindMember(object target, string name, out object instance, out Type type)
		{
			if (target == null)
				throw new NullReferenceException("Cannot access '" + name + "' of null.");
			instance = target;
			type = target.GetType();
			if (target is Type t)
			{
				MemberInfo m = FindMember(t, name, BindingFlags.Static);
				if (m != null)
				{
					instance = null;
					type = t;
					return m;
				}
			}
			return FindMember(type, name, BindingFlags.Instance);
		}

		static MemberInfo FindMember(Type type, string name, BindingFlags kind)
		{
			foreach (Type t in Hierarchy(type))
			{
				FieldInfo f = t.GetField(name, Declared | kind);
				if (f != null)
					return f;
				PropertyInfo p = t.GetProperties(Declared | kind).FirstOrDefault(x => x.Name == name && x.GetIndexParameters().Length == 0);
				if (p != null)
					return p;
			}
			return null;
		}

		static Exception Missing(object target, Type type, string name)
		{
			return new MissingMemberException((target as Type ?? type).FullName, name);
		}

		public static object GetProperty(object target, string name)
		{
			MemberInfo m = FindMember(target, name, out object instance, out Type type);
			if (m is FieldInfo f)
				return f.GetValue(instance);
			if (m is PropertyInfo p && p.GetMethod != null)
				return Call(p.GetMethod, instance, new object[0]);
			throw Missing(target, type, name);
		}

		public static object SetProperty(object target, string name, object value)
		{
			MemberInfo m = FindMember(target, name, out object instance, out Type type);
			if (m is FieldInfo f)
				f.SetValue(instance, Coerce(value, f.FieldType));
			else if (m is PropertyInfo p && p.SetMethod != null)
				Call(p.SetMethod, instance, new[] { Coerce(value, p.PropertyType) });
			else
				throw Missing(target, type, name);
			return value;
		}

		// target.name[index...] = value, args being the indices followed by the value; an empty name
		// stores into target itself. Works on arrays and on any indexer.
		public static object SetSlice(object target, string name, object[] args)
		{
			object collection = string.IsNullOrEmpty(name) ? target : GetProperty(target, name);
			if (collection == null)
				throw new NullReferenceException("Cannot store into '" + name + "': it is null.");
			object value = args[args.Length - 1];
			if (collection is Array array)
			{
				long[] at = args.Take(args.Length - 1).Select(i => Convert.ToInt64(i, CultureInfo.InvariantCulture)).ToArray();
				array.SetValue(Coerce(value, array.GetType().GetElementType()), at);
				return value;
			}
			// An indexer's setter takes the indices and then the value, just as args holds them.
			MethodBase setter = Pick(Hierarchy(collection.GetType()).SelectMany(t => t.GetProperties(Declared | BindingFlags.Instance))
				.Where(p => p.GetIndexParameters().Length > 0 && p.SetMethod != null).Select(p => p.SetMethod), args, out object[] bound);
			if (setter == null)
				throw new MissingMemberException(collection.GetType().FullName, "Item");
			Call(setter, collection, bound);
			// A struct was changed as a copy: put it back.
			if (collection.GetType().IsValueType && !string.IsNullOrEmpty(name))
				SetProperty(target, name, collection);
			return value;
		}

		public static object Invoke(object target, string name, object[] args)
		{
			if (target == null)
				throw new NullReferenceException("Cannot call '" + name + "' on null.");
			args = args ?? new object[0];
			// A Type as target means its static methods first, as for members.
			if (target is Type type)
			{
				MethodBase s = Pick(Methods(type, name, BindingFlags.Static), args, out object[] bound);
				if (s != null)
					return Call(s, null, bound);
			}
			MethodBase m = Pick(Methods(target.GetType(), name, BindingFlags.Instance), args, out object[] bound2);
			if (m == null)
				throw new MissingMethodException((target as Type ?? target.GetType()).FullName, name);
			return Call(m, target, bound2);
		}

		static IEnumerable<MethodBase> Methods(Type type, string name, BindingFlags kind)
		{
			return Hierarchy(type).SelectMany(t => t.GetMethods(Declared | kind)).Where(m => m.Name == name);
		}

		static IEnumerable<Type> Hierarchy(Type type)
		{
			for (Type t = type; t != null; t = t.BaseType)
				yield return t;
		}

		// Calls through reflection and lets the callee's own exception out, not a wrapper.
		static object Call(MethodBase m, object instance, object[] args)
		{
			try
			{
				return m.Invoke(instance, args);
			}
			catch (TargetInvocationException e) when (e.InnerException != null)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}
	}
}
