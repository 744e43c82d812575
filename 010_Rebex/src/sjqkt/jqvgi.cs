/*
 * Creates recursion breakers that count nesting depth and, from the second nested level on, answer
 * calls with a break function instead of letting them through. A caller brackets each guarded call
 * with Enter and asks jzlng whether to short-circuit. The first field of the result says whether
 * the break function supplied the value.
 */
using System;

namespace sjqkt
{
    internal class jqvgi
    {
        public jqvgi()
        {
        }

        public oxnjj<TA, TR> mqgqa<TA, TR>(Func<TA, TR> breakFunc)
        {
            // A null break function falls back to a breaker that throws on recursion.
            if (breakFunc == null)
                return this.ohuvd<TA, TR>();
            return new RecursionBreaker<TA, TR>(breakFunc);
        }

        public oxnjj<TA, TR> ohuvd<TA, TR>()
        {
            return new RecursionBreaker<TA, TR>(null);
        }

        private class RecursionBreaker<T0, T1> : oxnjj<T0, T1>, IRecursionBreaker, IDisposable
        {
            private const int depthNone = 0;

            private const int depthSingle = 1;

            /// <summary>
            /// Wraps the break result with the handled flag set to true.
            /// </summary>
            private readonly Func<T0, nnjrz<T1>> guardedFunc;

            private int depth;

            /// <summary>
            /// Static per type pair, and reassigned to notHandled by every constructor.
            /// </summary>
            private static Func<T0, nnjrz<T1>> passThrough;

            public RecursionBreaker(Func<T0, T1> breakFunc)
            {
                // Without a break function, recursion throws through ThrowIfRecursive instead of returning a
                // value.
                Func<T0, T1> func = breakFunc ?? (arg =>
                {
                    // This lambda only runs through guardedFunc, which needs depth above one, so
                    // there it throws FileSystemUnboundedRecursiveCallException before reaching
                    // the default return.
                    this.ThrowIfRecursive();
                    return default(T1);
                });
                RecursionBreaker<T0, T1>.passThrough = RecursionBreaker<T0, T1>.notHandled;
                this.depth = 0;
                this.guardedFunc = delegate(T0 arg)
                {
                    return new nnjrz<T1>(true, func(arg));
                };
            }

            public RecursionBreaker() : this(null)
            {
            }

            public void Enter()
            {
                this.depth++;
            }

            public void Leave()
            {
                this.depth--;
            }

            public int GetDepth()
            {
                return this.depth;
            }

            public nnjrz<T1> jzlng(T0 arg)
            {
                // Depth 1 is the outermost call and passes through, while depth 2 or more runs the
                // break function.
                if (this.IsRecursive())
                    return this.guardedFunc(arg);
                return RecursionBreaker<T0, T1>.passThrough(arg);
            }

            public void ThrowIfRecursive()
            {
                this.ThrowIfRecursive(string.Empty);
            }

            public void ThrowIfRecursive(string message)
            {
                // A null message reaches the exception as an empty string.
                string text = message ?? string.Empty;
                if (this.IsRecursive())
                    throw new Rebex.IO.FileSystem.FileSystemUnboundedRecursiveCallException(text);
            }

            public bool IsRecursive()
            {
                // Depth is Enter calls minus Leave calls, e.g. two Enter calls with no Leave give
                // depth 2 and make this true.
                return this.depth > 1;
            }

            public void Dispose()
            {
            }

            private static readonly Func<T0, nnjrz<T1>> notHandled = arg => new nnjrz<T1>(false, default(T1));
        }
    }
}
