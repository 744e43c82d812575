/*
 * Guards functions against re-entrant calls for the same key by sharing a memo entry from a
 * MemoTable between an outer call and the calls nested inside it. Memoize fetches or creates the
 * entry in the shared Map, with the fallback as the entry's function. Invoke counts the call on
 * the entry and returns the fallback's value when the call is nested. Otherwise it runs the real
 * function and removes the key when done. Bind and BindToKey lead to the same Invoke path, with
 * the key or the table supplied by the caller.
 */
namespace grcdc
{
    using System;

    internal static class Memoization
    {
        // table shared by the key-based helpers
        public static MemoTable Map
        {
            get { return m_Map; }
        }
        private static readonly MemoTable m_Map = new MemoTable(new MemoFactory());

        public static Func<ktomg<TA, TR>, TA, TR> BindToKey<TA, TR>(this Func<TA, TR> f, MemoTable map, object key)
        {
            if (f == null) throw new ArgumentNullException(k.z(5713));
            if (map == null) throw new ArgumentNullException(k.z(6060));
            if (key == null) throw new ArgumentNullException(k.z(5724));

            // The key is fixed now, and the entry is passed in on each call.
            return (memo, arg) => Invoke<TA, TR>(f, map, key, memo, arg);
        }

        public static Func<ktomg<TA, TR>, TA, object, TR> Bind<TA, TR>(this Func<TA, TR> f, MemoTable map)
        {
            if (f == null) throw new ArgumentNullException(k.z(5713));
            if (map == null) throw new ArgumentNullException(k.z(6060));

            return (memo, arg, key) => Invoke<TA, TR>(f, map, key, memo, arg);
        }

        public static Func<ktomg<TA, TR>, TA, TA2, object, TR> Bind<TA, TA2, TR>(this Func<TA, TA2, TR> f, MemoTable map)
        {
            if (f == null) throw new ArgumentNullException(k.z(5713));
            if (map == null) throw new ArgumentNullException(k.z(6060));

            return (memo, arg, arg2, key) => Invoke<TA, TA2, TR>(f, map, key, memo, arg, arg2);
        }

        private static TR Invoke<TA, TR>(Func<TA, TR> f, MemoTable map, object key, ktomg<TA, TR> memo, TA arg)
        {
            bool nested;
            TR result;
            // Trace: the outermost call raises the entry's count to 1, is not nested, misses and
            // runs f. A call for the same key made inside f finds the entry still stored, raises
            // the count to 2 and returns the fallback's value without calling f again.
            if (TryGetCached<TA, TR>(memo, arg, out nested, out result)) return result;

            try
            {
                return f(arg);
            }
            finally
            {
                // release the entry unless it is still in use by an outer call
                if (!nested)
                {
                    // Removing the key lets the next outermost call start with a fresh entry whose
                    // count is zero.
                    map.remove(key);
                }
            }
        }

        public static Func<TA, TR> Memoize<TA, TR>(this Func<TA, TR> f, object key)
        {
            // Nested calls then yield default(TR), for example 0 for an int result.
            return Memoize<TA, TR>(f, key, arg => default(TR));
        }

        public static Func<TA, TR> Memoize<TA, TR>(this Func<TA, TR> f, object key, Func<TA, TR> fallback)
        {
            if (f == null)
                throw new ArgumentNullException(k.z(6052));
            if (key == null)
                throw new ArgumentNullException(k.z(5724));
            if (fallback == null)
                throw new ArgumentNullException(k.z(6071));

            // The entry is fetched on each call and is shared by the calls nested inside it.
            return arg =>
            {
                // Because the previous outermost call removed the key, this creates a new entry
                // for an outermost call, while nested calls reuse the one still stored.
                var memo = m_Map.GetMemoized<TA, TR>(key, fallback);
                return wofzg.baxud<TA, TR>(wofzg.biucx<ktomg<TA, TR>, TA, TR>(BindToKey<TA, TR>(f, Map, key), memo), arg);
            };
        }

        private static TR Invoke<TA, TA2, TR>(Func<TA, TA2, TR> f, MemoTable map, object key, ktomg<TA, TR> memo, TA arg, TA2 arg2)
        {
            bool nested;
            TR result;
            // Only the first argument reaches the entry, so nested calls that differ only in arg2
            // still get the fallback's value.
            if (TryGetCached<TA, TR>(memo, arg, out nested, out result)) return result;

            try
            {
                return f(arg, arg2);
            }
            finally
            {
                if (!nested)
                {
                    map.remove(key);
                }
            }
        }

        private static bool TryGetCached<TA, TR>(ktomg<TA, TR> memo, TA arg, out bool nested, out TR result)
        {
            if (memo == null)
                throw new ArgumentNullException(k.z(6020));

            memo.ucmpe();
            // nested is read after this call has been counted, so it is true from the second entry
            // onward.
            nested = memo.sgwkz();

            var boxed = memo.mkbvy(arg);
            // Found is set only when the entry ran its function, which happens only for nested
            // calls.
            if (boxed.Found)
            {
                result = boxed.Value;
                return true;
            }

            result = default(TR);
            return false;
        }
    }
}
