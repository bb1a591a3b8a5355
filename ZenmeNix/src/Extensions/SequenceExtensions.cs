/*
 * Extension methods over sequences: pairing and interleaving elements, finding indexes, pairwise
 * differences and monotonicity tests, population statistics with a least-squares line fit, and
 * bitwise folds. The monotonicity tests all build on Deltas, and RegLin builds on CoVariance and
 * Variance. The generic bitwise overloads without a culture forward to the culture-taking ones
 * with the current culture. Most sequence-returning methods are iterators, so their work runs only
 * when the result is enumerated.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
#endregion
namespace ZenmeNix.Extensions
{
	public static class SequenceExtensions
	{

		#region Public functions
        /// <summary>
        /// Pairs elements without overlap, so [1,2,3,4,5] gives selector(1,2) and selector(3,4). An
        /// unpaired last element is dropped.
        /// </summary>
        public static IEnumerable<V> SelectCouples<T, V>(this IEnumerable<T> seq, Func<T, T, V> selector)
        {
            IEnumerator<T> e1 = seq.GetEnumerator();
            while (e1.MoveNext())
            {
                T t0 = e1.Current;
                if (!e1.MoveNext()) yield break;
                yield return selector(t0, e1.Current);
            }
        }

        public static IEnumerable<T> InterleaveWith<T>(this IEnumerable<T> seq0, params IEnumerable<T>[] seqs)
        {
            IEnumerator<T> e0 = seq0.GetEnumerator();
            IEnumerator<T>[] es = new IEnumerator<T>[seqs.Length];
            // Enumerators are shared when seqs[0] is the same reference as seq0, or when
            // neighbouring entries are the same reference. A shared source then advances once per
            // use, and its elements are spread across the slots instead of repeating.
            es.Fill(i => (i == 0 && seqs[0] == seq0) ? e0 : ((i > 0 && seqs[i] == seqs[i - 1]) ? es[i - 1] : seqs[i].GetEnumerator()));
            // Yields one element of seq0, then one from each other sequence in turn, and stops at
            // the first exhausted one. For example, [1,2,3] with [10,20] gives 1,10,2,20,3.
            while (e0.MoveNext())
            {
                yield return e0.Current;
                foreach (IEnumerator<T> ei in es) if (!ei.MoveNext()) yield break; else yield return ei.Current;
            }
        }

        public static IEnumerable<int> FindIndexes<T>(this IEnumerable<T> items, Func<T, bool> predicate)
        {
            // Because this is an iterator, these null checks throw only when enumeration starts,
            // not at the call.
            if (items == null) throw new ArgumentNullException("items");
            if (predicate == null) throw new ArgumentNullException("predicate");
            int i = 0;
            foreach (T t in items)
            {
                if (predicate(t)) yield return i;
                // i counts every element, matched or not, so the indexes are zero-based positions
                // in items.
                i++;
            }
        }

        public static IEnumerable<int> FindIndexes<T>(this IEnumerable<T> items, IEnumerable<T> other)
        {
            // Copying items once keeps each lookup below from re-enumerating it.
            T[] items_array = items.ToArray();
            foreach (T t in other)
            {
                // Array.IndexOf returns the first match under default equality, so duplicates in
                // items yield only their earliest index. Results follow the order of other, so
                // items [a,b,a] with other [a,c,b] gives 0,1.
                int i = Array.IndexOf(items_array, t);
                if (i == -1) continue;
                yield return i;
            }
        }

        /// <summary>
        /// Computes a[k] - b[k] element by element and ends when either sequence ends. For example,
        /// [5,7,9] minus [1,2] gives 4,5, and an empty b gives nothing.
        /// </summary>
        public static IEnumerable<int> Subtract(this IEnumerable<int> a, IEnumerable<int> b)
        {
            IEnumerator<int> e1 = b.GetEnumerator();
            if (!e1.MoveNext()) yield break;
            foreach (int x in a)
            {
                yield return x - e1.Current;
                if (!e1.MoveNext()) break;
            }
        }

        public static IEnumerable<double> Deltas(this IEnumerable<double> dataset)
        {
			// Differences of neighbours, so [1,4,9] gives 3,5. ElementAt(i) re-reads dataset from
			// its start, so the source must yield the same elements on every enumeration.
			return dataset.Skip(1).Select((x, i) => x - dataset.ElementAt(i));
        }

        /// <summary>
        /// All four tests are true for an empty or one-element dataset, since Deltas is then empty.
        /// This test and AreMonotonicDecreasing are strict, while the other two allow equal
        /// neighbours.
        /// </summary>
        public static bool AreMonotonicIncreasing(this IEnumerable<double> dataset)
        {
            return dataset.Deltas().All(x => x > 0);
        }

        public static bool AreMonotonicNonIncreasing(this IEnumerable<double> dataset)
        {
            return dataset.Deltas().All(x => x <= 0);
        }

        public static bool AreMonotonicDecreasing(this IEnumerable<double> dataset)
        {
            return dataset.Deltas().All(x => x < 0);
        }

        public static bool AreMonotonicNonDecreasing(this IEnumerable<double> dataset)
        {
            return dataset.Deltas().All(x => x >= 0);
        }

		#endregion
	}

    public static class StatisticsSequenceExtensions
    {
        /// <summary>
        /// Fits the least-squares line y = m*x + q, with slope covariance over variance of xs and
        /// intercept through the means. r_square is the variance of the fitted values around the
        /// mean of ys, divided by the variance of ys. Constant xs make the slope NaN.
        /// </summary>
        public static void RegLin(this IEnumerable<double> xs, IEnumerable<double> ys,
            out double m, out double q, out double r_square)
        {
            double m_calc = xs.CoVariance(ys) / xs.Variance();
            double q_calc = ys.Average() - m_calc * xs.Average();
            var ys_calc = xs.Select(x => x * m_calc + q_calc);
            double r_square_calc = ys_calc.Variance(ys.Average()) / ys.Variance();
            m = m_calc;
            q = q_calc;
            r_square = r_square_calc;
        }

        public static double CoVariance(this IEnumerable<double> xs, IEnumerable<double> ys)
        {
            Debug.Assert(xs.Count() == xs.Count());
            double x_mean = xs.Average(), y_mean = ys.Average();
            // Pairs each x with the y at the same position, so ys needs at least as many elements
            // as xs. Dividing by the count gives the population covariance.
            return xs.Select((x, i) => new Couple<double, double>(x, ys.ElementAt(i)))
            .Sum(x => (x.X - x_mean) * (x.Y - y_mean)) / xs.Count();
        }

        public static double Variance(this IEnumerable<double> dataset, double mean)
        {
            // Computes the mean of squares minus the square of mean, so [1,2,3] with mean 2 gives
            // 14/3 - 4 ≈ 0.667. The result is the variance only when mean is the dataset's
            // average, as it is for RegLin's fitted values.
            return dataset.Sum(x => x * x) / dataset.Count() - mean * mean;
        }

        public static double Variance(this IEnumerable<double> dataset)
        {
            // Average throws on an empty dataset, so Variance and StdDev throw too.
            return dataset.Variance(dataset.Average());
        }

        public static double StdDev(this IEnumerable<double> dataset)
        {
            return Math.Sqrt(dataset.Variance());
        }
    }

    public static class BitwiseSequenceExtensions
    {
        /// <summary>
        /// Each default initial value is the identity of its operation: 0 for Or and Xor, all bits
        /// set for And. An empty sequence therefore returns the initial value unchanged.
        /// </summary>
        public static byte Or(this IEnumerable<byte> seq, byte initial_value = 0)
        {
            foreach (byte x in seq) initial_value |= x;
            return initial_value;
        }

        public static byte And(this IEnumerable<byte> seq, byte initial_value = byte.MaxValue)
        {
            foreach (byte x in seq) initial_value &= x;
            return initial_value;
        }

        public static byte Xor(this IEnumerable<byte> seq, byte initial_value = 0)
        {
            foreach (byte x in seq) initial_value ^= x;
            return initial_value;
        }

        public static uint Or(this IEnumerable<uint> seq, uint initial_value = 0)
        {
            foreach (uint x in seq) initial_value |= x;
            return initial_value;
        }

        public static uint And(this IEnumerable<uint> seq, uint initial_value = uint.MaxValue)
        {
            foreach (uint x in seq) initial_value &= x;
            return initial_value;
        }

        public static uint Xor(this IEnumerable<uint> seq, uint initial_value = 0)
        {
            foreach (uint x in seq) initial_value ^= x;
            return initial_value;
        }

        public static ulong Or(this IEnumerable<ulong> seq, ulong initial_value = 0)
        {
            foreach (ulong x in seq) initial_value |= x;
            return initial_value;
        }

        public static ulong And(this IEnumerable<ulong> seq, ulong initial_value = ulong.MaxValue)
        {
            foreach (ulong x in seq) initial_value &= x;
            return initial_value;
        }

        public static ulong Xor(this IEnumerable<ulong> seq, ulong initial_value = 0)
        {
            foreach (ulong x in seq) initial_value ^= x;
            return initial_value;
        }

        public static ulong Or<T>(this IEnumerable<T> seq, System.Globalization.CultureInfo culture, T initial_value = default(T)) where T : IConvertible
        {
            // Values are widened through IConvertible, so a negative signed value throws
            // OverflowException.
            ulong result = initial_value.ToUInt64(culture);
            foreach (T x in seq)
            {
                result |= x.ToUInt64(culture);
            }
            return result;
        }

        public static ulong Or<T>(this IEnumerable<T> seq, T initial_value = default(T)) where T : IConvertible
        {
            // The current culture matters only for types whose conversion reads it, such as
            // strings.
            return seq.Or(System.Globalization.CultureInfo.CurrentCulture, initial_value);
        }

        public static ulong And<T>(this IEnumerable<T> seq, System.Globalization.CultureInfo culture, T initial_value = default(T)) where T : IConvertible
        {
            // A default initial value becomes all bits set, so And starts from its identity. An
            // explicit zero equals default(T) and is handled the same way.
            ulong result = EqualityComparer<T>.Default.Equals(initial_value, default(T)) ? ulong.MaxValue : initial_value.ToUInt64(culture);
            foreach (T x in seq)
            {
                result &= x.ToUInt64(culture);
            }
            return result;
        }

        public static ulong And<T>(this IEnumerable<T> seq, T initial_value = default(T)) where T : IConvertible
        {
            return seq.And(System.Globalization.CultureInfo.CurrentCulture, initial_value);
        }

        public static ulong Xor<T>(this IEnumerable<T> seq, System.Globalization.CultureInfo culture, T initial_value = default(T)) where T : IConvertible
        {
            ulong result = initial_value.ToUInt64(culture);
            foreach (T x in seq)
            {
                result ^= x.ToUInt64(culture);
            }
            return result;
        }

        public static ulong Xor<T>(this IEnumerable<T> seq, T initial_value = default(T)) where T : IConvertible
        {
            return seq.Xor(System.Globalization.CultureInfo.CurrentCulture, initial_value);
        }
    }
}
