/*
 * Small extension helpers. They cover null-propagating mapping for nullable values and references,
 * and array and read-only list helpers that build new arrays instead of changing their input. A
 * Castle Windsor registration helper runs an async factory synchronously.
 */
namespace zalbenor
{
    using Castle.MicroKernel.Registration;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Runtime.Versioning;
    using System.Threading.Tasks;

    public static class NullableExtensions
    {
        public static U? MapValue<T, U>(this T? self, Func<T, U> fn)
            where T : struct
            where U : struct
        {
            // Calls fn only when a value is present; a null input maps to null without invoking
            // it.
            return self.HasValue ? fn(self.Value) : null;
        }

        /// <summary>
        /// MapRef and IfNotNull behave the same: fn runs only for a non-null reference, otherwise
        /// the result is null.
        /// </summary>
        public static U? MapRef<T, U>(this T? self, Func<T, U> fn) where T : class where U : class { return self != null ? fn(self) : default; }

        public static U? IfNotNull<T, U>(this T? self, Func<T, U> fn) where T : class where U : class { return self is not null ? fn(self) : default; }
    }

    public static class ArrayExtensions
    {
        /// <summary>
        /// Finds index of first element matching the predicate, or -1 if not found
        /// </summary>
        /// <returns>Index of first matching element</returns>
        public static int FindIndex<T>(this IEnumerable<T> xs, Predicate<T> pred)
        {
            // Pairs each element with its position and stops at the first match, so for [3, 8, 8]
            // matching 8 it returns 1.
            foreach (var (x, i) in xs.Select((x, i) => (x, i)))
                if (pred(x)) return i;

            return -1;
        }

        public static U[] FlatMap<T, U>(this T[] xs, Func<T, U[]> selector)
        {
            return xs.SelectMany(selector).ToArray();
        }

        public static void ForEach<T>(this IEnumerable<T> collection, Action<T> action)
        {
            // Both arguments are checked before iteration starts, so a null action fails even on
            // an empty collection.
            ArgumentNullException.ThrowIfNull(collection);
            ArgumentNullException.ThrowIfNull(action);

            foreach (var obj in collection)
            {
                action(obj);
            }
        }

        public static T[] OrEmpty<T>(this T[]? self) { return self ?? Array.Empty<T>(); }
        /// <summary>
        /// A null array gives an empty result; otherwise each element is projected into a new array
        /// of the same length.
        /// </summary>
        public static U[] SelectArrayOrEmpty<T, U>(this T[]? self, Func<T, U> fn) { return self is null ? Array.Empty<U>() : self.SelectArray(fn); }

        public static T[]? NullIfEmpty<T>(this T[]? self)
        {
            if (self is null || self.Length == 0) return null;

            return self;
        }

        public static U[] SelectArray<T, U>(this IReadOnlyList<T> xs, Func<T, U> selector)
        {
            if (xs is null)
                throw new ArgumentNullException(nameof(xs));

            var size = xs.Count;
            // Empty input returns the shared Array.Empty instance rather than a new zero-length
            // array.
            if (size == 0)
                return Array.Empty<U>();

            var ys = new U[size];
            for (var i = 0; i < size; ++i)
                ys[i] = selector(xs[i]);

            return ys;
        }

        public static U[] SelectIndexedArray<T, U>(this T[]? array, Func<T, int, U> selector)
        {
            if (array is null)
                throw new ArgumentNullException(nameof(array));

            var size = array.Length;
            if (size == 0)
                return Array.Empty<U>();

            var ys = new U[size];
            for (var i = 0; i < size; ++i)
                ys[i] = selector(array[i], i);

            return ys;
        }

        public static T[] PrependToArray<T>(this T[]? array, T value)
        {
            if (array is null)
                throw new ArgumentNullException(nameof(array));

            if (array.Length == 0) return [value];

            var ret = new T[array.Length + 1];

            // The new element takes slot 0 and the old ones shift by one, so [b, c] with a gives
            // [a, b, c]; the input array is unchanged.
            ret[0] = value;
            Array.Copy(array, 0, ret, 1, array.Length);

            return ret;
        }
    }

    public static class ReadOnlyListExtensions
    {
        private static int IndexOfItem<T>(this IEnumerable<T> xs, T x)
        {
            // Uses the default equality comparer, so a null x matches a null item.
            return xs.FindIndex(item => EqualityComparer<T>.Default.Equals(x, item));
        }

        public static IReadOnlyList<T> WithAppended<T>(this IReadOnlyList<T>? xs, T x)
        {
            if (xs is null)
                throw new ArgumentNullException(nameof(xs));

            // Copies into a new array one longer than the input, leaving the caller's list
            // untouched.
            var res = new T[xs.Count + 1];
            for (var i = 0; i < xs.Count; ++i)
                res[i] = xs[i];

            res[^1] = x;

            return res;
        }

        public static IReadOnlyList<T> WithRemoved<T>(this IReadOnlyList<T>? xs, T x)
        {
            if (xs is null)
                throw new ArgumentNullException(nameof(xs));

            // The bool result is ignored: when x is absent, the same list instance comes back.
            xs.TryRemove(x, out var res);
            return res;
        }

        public static bool TryRemove<T>(this IReadOnlyList<T> xs, T x, out IReadOnlyList<T> res)
        {
            if (xs is null)
                throw new ArgumentNullException(nameof(xs));

            // Only the first occurrence is removed, so [a, b, a] without a becomes [b, a].
            var index = xs.IndexOfItem(x);
            if (index == -1)
            {
                res = xs;
                return false;
            }

            var ys = new T[xs.Count - 1];
            for (var i = 0; i < index; ++i)
                ys[i] = xs[i];

            for (var i = index + 1; i < xs.Count; ++i)
                ys[i - 1] = xs[i];

            res = ys;
            return true;
        }
    }

    public static class ComponentRegistrationExtensions
    {
        public static ComponentRegistration<T> UsingAsyncFactoryMethod<T, TImpl>(this ComponentRegistration<T> self, Func<Task<TImpl>> task)
            where T : class
            where TImpl : T
        {
            // Blocks on the task inside the Windsor factory; GetAwaiter().GetResult() rethrows the
            // task's own exception rather than an AggregateException.
            return self.UsingFactoryMethod<T>(() => task().GetAwaiter().GetResult());
        }
    }
}
