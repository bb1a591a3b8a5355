/*
 * Compares two sequences item by item with a supplied predicate, and gives per-type member-wise
 * equality whose comparer is built once through MemberWiseEqual and then reused for single items
 * and whole sequences.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Zenbeto.KNXApp.XMLGenerator
{
    public static class Enumerable2
    {
        public static bool SequenceEqual<T>(IEnumerable<T> a, IEnumerable<T> b, Func<T, T, bool> comparer)
        {
            if (a == null && b == null)
                return true;
            if (a == null || b == null) return false;
            var ie1 = a.GetEnumerator();
            var ie2 = b.GetEnumerator();
            // hasNext says whether b has an item lined up with a's current one, and it must be
            // false once a runs out, so a = [1,2] against b = [1,2,3] gives false.
            var hasNext = ie2.MoveNext();
            while (ie1.MoveNext())
            {
                if (!hasNext || !comparer(ie1.Current, ie2.Current))
                    return false;
                hasNext = ie2.MoveNext();
            }

            return !hasNext;
        }
    }

    public static class MemberWiseCompare<T>
    {
        private static Func<T, T, bool> comparer = MemberWiseEqual.MakeAllPropertiesEqualsMethod<T>(false, propertyFilter: null);
        public static bool Equals(T a, T b) => comparer(a, b);
        public static bool SequenceEqual(IEnumerable<T> a, IEnumerable<T> b) => Enumerable2.SequenceEqual<T>(a, b, MemberWiseCompare<T>.Equals);
    }
}
