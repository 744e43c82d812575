/*
 * Builds recursion breakers that count nesting depth and, once the depth passes one, swap the
 * call's result for a break value. RecursionBreaker keeps a depth counter moved by efiic and
 * gzprf; frsye checks jfgal and returns either a flagged result from the break function or an
 * unflagged default. Without a break function the break path throws
 * FileSystemUnboundedRecursiveCallException.
 */
using Rebex.IO.FileSystem;
using System;

namespace swhhl
{
    internal class RecursionBreakerFactory
    {
        public qadle<TA, TR> Create<TA, TR>(kgbsq<TA, TR> breakFunc)
        {
            if (breakFunc == null)
                return CreateDefault<TA, TR>();

            return new RecursionBreaker<TA, TR>(breakFunc);
        }

        public qadle<TA, TR> CreateDefault<TA, TR>()
        {
            return new RecursionBreaker<TA, TR>();
        }

        private class RecursionBreaker<T0, T1> : qadle<T0, T1>, joxsc, IDisposable
        {
            const int DepthNone = 0;
            const int DepthSingle = 1;

            /// <summary>
            /// Wraps the supplied function so its value comes back with the flag set true, marking
            /// the call as broken.
            /// </summary>
            readonly kgbsq<T0, emrcf<T1>> breakFunc;
            int depth;
            static kgbsq<T0, emrcf<T1>> passFunc;

            public RecursionBreaker(kgbsq<T0, T1> func)
            {
                // The default calls rooah, which throws whenever jfgal is true; since frsye only
                // takes the break path then, its default(T1) return is not reached that way.
                func = func ?? (_ => { rooah(); return default(T1); });
                passFunc = PassThrough;

                depth = 0;

                breakFunc = (value) =>
               {
                    return new emrcf<T1>(true, func(value));
               };
            }

            public RecursionBreaker() : this(null)
            {
            }

            private static readonly kgbsq<T0, emrcf<T1>> PassThrough
                = _ => new emrcf<T1>(false, default(T1));

            public void efiic()
            {
                depth++;
            }

            public void gzprf()
            {
                depth--;
            }

            public int azfyk()
            {
                return depth;
            }

            /// <summary>
            /// Example: a first entry after efiic has depth 1, so PassThrough returns an unflagged
            /// default; a nested entry raises depth to 2 and the break function's value comes back
            /// flagged.
            /// </summary>
            public emrcf<T1> frsye(T0 p0)
            {
                if (jfgal())
                    return breakFunc(p0);

                return passFunc(p0);
            }

            public void rooah()
            {
                jjcyn(string.Empty);
            }

            /// <summary>
            /// A null message becomes an empty string; nothing happens at depth one or less.
            /// </summary>
            public void jjcyn(string p0)
            {
                var message = p0 ?? string.Empty;

                if (jfgal())
                {
                    throw new FileSystemUnboundedRecursiveCallException(message);
                }
            }

            /// <summary>
            /// Depth 1 is the normal outermost call; only deeper nesting counts as recursion.
            /// </summary>
            public bool jfgal()
            {
                return depth > 1;
            }

            public void Dispose()
            {
            }
        }
    }
}
