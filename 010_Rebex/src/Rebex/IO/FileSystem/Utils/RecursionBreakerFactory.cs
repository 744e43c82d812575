/*
 * Builds recursion breakers that count nesting depth through Enter and Leave and report recursion
 * once depth exceeds one. When asked for its result while recursive, a breaker either returns a
 * JUM flagged true holding a fallback function's value, or, when built without a fallback, throws
 * FileSystemUnboundedRecursiveCallException; otherwise it returns a JUM flagged false with
 * default(T). RecursionGuard.WithBreaker reads that flag to decide whether to return the held
 * value instead of running its function.
 */
using System;

namespace Rebex.IO.FileSystem.Utils
{
    /// <summary>
    /// Factory for recursion breakers.
    /// </summary>
    internal class RecursionBreakerFactory
    {
        /// <summary>
        /// Creates a recursion breaker.
        /// </summary>
        public IRecursionBreaker<T> Create<T>(Func<T> breakRecursionFunc)
        {
            // A null fallback selects the throwing breaker rather than wrapping a null function.
            if (breakRecursionFunc == null)
            {
                return this.Create<T>();
            }

            return new RecursionBreaker<T>(breakRecursionFunc);
        }

        /// <summary>
        /// Creates a recursion breaker which throws when recursion is detected.
        /// </summary>
        public IRecursionBreaker<T> Create<T>()
        {
            return new RecursionBreaker<T>();
        }

        #region Breaker implementation


        /// <summary>
        /// An implementation of a recursion breaker.
        /// </summary>
        private class RecursionBreaker<T> : IRecursionBreaker<T>
        {
            private const int NoDepth = 0x0;
            /// <summary>
            /// With MaxDepth 1, a first Enter gives depth 1 and no recursion; a nested Enter gives
            /// depth 2, which IsRecursive reports as recursive.
            /// </summary>
            private const int MaxDepth = 0x1;


            private readonly Func<JUM<T>> onRecursion;
            private int depth;
            private readonly Func<JUM<T>> onNoRecursion;


            /* Constructors */

            public RecursionBreaker(Func<T> breakRecursionFunc) : this()
            {
                // The chained default constructor has already set depth and the non-recursive
                // result; only the recursive result is replaced here.
                Func<JUM<T>> breakResult = delegate
                {
                    return new JUM<T>(true, breakRecursionFunc());
                };

                onRecursion = Rebex.Utils.KC.M(breakResult);
            }

            public RecursionBreaker()
            {
                Func<JUM<T>> continueResult = delegate
                {
                    return new JUM<T>(false, default(T));
                };

                onNoRecursion = Rebex.Utils.KC.M(continueResult);
                depth = NoDepth;
                // GetResult calls this only when IsRecursive is true, so ThrowIfRecursive throws
                // and the null return is not reached.
                onRecursion = delegate
                {
                    ThrowIfRecursive();

                    return null;
                };
            }

            /* Breaker methods */

            public void Enter()
            {
                depth++;
            }

            public void Leave()
            {
                depth--;
            }

            public int GetDepth()
            {
                return depth;
            }

            // returns a result that breaks the call if recursion was detected
            public JUM<T> GetResult()
            {
                return IsRecursive() ? onRecursion() : onNoRecursion();
            }

            public void ThrowIfRecursive()
            {
                ThrowIfRecursive(string.Empty);
            }

            public void ThrowIfRecursive(string message)
            {
                // A null message is passed on as an empty exception message.
                var text = message ?? string.Empty;

                if (IsRecursive())
                {
                    throw new FileSystemUnboundedRecursiveCallException(text);
                }
            }

            public bool IsRecursive()
            {
                return depth > MaxDepth;
            }


            #region IDisposable Members

            public void Dispose()
            {
            }

            #endregion
        }
        #endregion
    }
}
