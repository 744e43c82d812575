/*
 * Builds memo entries that pair a function with a nesting counter and use that counter to decide
 * whether a lookup yields a value. Memoize wraps a given function and falls back to Empty when the
 * function is null. An entry's mkbvy calls the function only when the counter is above one, and
 * otherwise reports a miss carrying default(T1). The same test makes gmxtw and bswby throw itsdz.
 */
using itsdz = Rebex.IO.FileSystem.FileSystemUnboundedRecursiveCallException;
namespace grcdc
{
    using System;

    internal class MemoFactory
    {
        public MemoFactory()
        {
        }

        public ktomg<TA, TR> Memoize<TA, TR>(Func<TA, TR> f)
        {
            return f == null ? Empty<TA, TR>() : new MemoEntry<TA, TR>(f);
        }

        public ktomg<TA, TR> Empty<TA, TR>()
        {
            return new MemoEntry<TA, TR>();
        }

        #region Nested types

        private class MemoEntry<T0, T1> : ktomg<T0, T1>, diptb, IDisposable
        {
            private const int Idle = 0;
            private const int Nested = 1;

            private readonly Func<T0, pgqyb<T1>> _invoke;
            /// <summary>
            /// _reads counts entries through ucmpe and exits through hnhkn, starting at Idle.
            /// </summary>
            private int _reads;
            private static Func<T0, pgqyb<T1>> s_miss;

            private static readonly Func<T0, pgqyb<T1>> Miss = p0 => new pgqyb<T1>(false, default(T1));

            #region Constructors+destructor

            public MemoEntry(Func<T0, T1> f)
            {
                // defaults handling
                f = f ?? (p0 =>
                {
                    // Through mkbvy this function runs only when sgwkz is true, so an entry built
                    // without a function throws itsdz on a nested lookup.
                    bswby();
                    return default(T1);
                });

                s_miss = Miss;
                _reads = Idle;

                // defines processing logic
                _invoke = p0 => new pgqyb<T1>(true, f(p0));
            }

            public MemoEntry()
                : this(null)
            {
            }

            #endregion

            public void ucmpe()
            {
                ++_reads;
            }

            public void hnhkn()
            {
                --_reads;
            }

            public int ryyek()
            {
                return _reads;
            }

            public pgqyb<T1> mkbvy(T0 p0)
            {
                // Example: after one ucmpe, _reads is 1, which is not above Nested, so the result
                // is the miss. After a second ucmpe it is 2 and the wrapped function runs.
                return sgwkz()
                    ? _invoke(p0)
                    : s_miss(p0);
            }

            public void bswby()
            {
                gmxtw(string.Empty);
            }

            public void gmxtw(string p0)
            {
                // A null message becomes the empty string before the exception is built.
                var arg = p0 ?? (p0 = string.Empty);

                if (sgwkz()) throw new itsdz(arg);
            }

            public bool sgwkz()
            {
                return _reads > Nested;
            }

            #region Implementation of IDisposable

            public void Dispose()
            {
            }

            #endregion
        }

        #endregion
    }
}
