// Stand-in for the java.util types of the converted Calimero library (Enumeration, Iterator, List):
// only the members the program calls.
using System.Collections.Generic;
using System.Linq;

namespace java.util
{
	public interface Enumeration
	{
		bool hasMoreElements();
		object nextElement();
	}

	public interface Iterator
	{
		bool hasNext();
		object next();
	}

	public interface List
	{
		Iterator iterator();
	}

	public class NoSuchElementException : System.InvalidOperationException
	{
		public NoSuchElementException() : base("no more elements") { }
	}

	/// <summary>A list over a snapshot of items, walked by Enumeration or Iterator.</summary>
	internal class ListEnumeration : Enumeration, Iterator, List
	{
		private readonly object[] items;
		private int pos;

		public ListEnumeration(IEnumerable<object> items)
		{
			this.items = items.ToArray();
		}

		public bool hasMoreElements()
		{
			return pos < items.Length;
		}

		public object nextElement()
		{
			if (pos >= items.Length)
				throw new NoSuchElementException();
			return items[pos++];
		}

		public bool hasNext()
		{
			return hasMoreElements();
		}

		public object next()
		{
			return nextElement();
		}

		public Iterator iterator()
		{
			return new ListEnumeration(items);
		}
	}
}
