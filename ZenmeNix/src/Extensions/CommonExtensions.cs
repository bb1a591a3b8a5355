#region Using Directives
using System;
using System.Linq;
#endregion
namespace ZenmeNix.Extensions
{
	/// <summary>
	/// A pair of values, X and Y.
	/// </summary>
	public class Couple<T, V>
	{
		public T X { get; set; }
		public V Y { get; set; }

		public Couple(T x, V y)
		{
			X = x;
			Y = y;
		}
	}

	public static class ArrayExtensions
	{
		/// <summary>
		/// Sets every element to generator(index), in index order, so the generator may read the elements set before.
		/// </summary>
		public static void Fill<T>(this T[] array, Func<int, T> generator)
		{
			for (int i = 0; i < array.Length; i++) array[i] = generator(i);
		}
	}

	public static class TypeExtensions
	{
		/// <summary>
		/// The type's name as it is written in C# source: global::-qualified, generic arguments and array ranks included.
		/// </summary>
		public static string GetCSharpName(this Type type)
		{
			if (type.IsArray)
				return type.GetElementType().GetCSharpName() + "[" + new string(',', type.GetArrayRank() - 1) + "]";
			if (type.IsGenericParameter)
				return type.Name;
			string name = type.IsNested ? type.DeclaringType.GetCSharpName() + "." + type.Name : "global::" + (string.IsNullOrEmpty(type.Namespace) ? "" : type.Namespace + ".") + type.Name;
			if (!type.IsGenericType)
				return name;
			int tick = name.LastIndexOf('`');
			Type[] args = type.GetGenericArguments().Skip(type.IsNested ? type.DeclaringType.GetGenericArguments().Length : 0).ToArray();
			if (tick >= 0) name = name.Substring(0, tick);
			return args.Length == 0 ? name : name + "<" + string.Join(", ", args.Select(a => a.GetCSharpName())) + ">";
		}
	}

	public static class StringExtensions
	{
		/// <summary>
		/// The part of s before the first occurrence of separator; s itself when separator is not in it.
		/// </summary>
		public static string SubstringBefore(this string s, string separator)
		{
			int i = s.IndexOf(separator, StringComparison.Ordinal);
			return i < 0 ? s : s.Substring(0, i);
		}
	}

	public static class BooleanExtensions
	{
	}
}
