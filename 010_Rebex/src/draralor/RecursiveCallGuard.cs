/*
 * Detects re-entry into a guarded call and chooses what the call gets back. A guard keeps one
 * level counter: xmyuf raises it on entry and mwgao lowers it on exit. kqwnu reports recursion
 * once the level passes FirstLevel. mdjbu then returns either the recursive or the non-recursive
 * result. By default recursion throws FileSystemUnboundedRecursiveCallException, and the factory
 * can substitute a caller-supplied fallback value instead.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using Rebex.IO.FileSystem;

namespace draralor
{
    internal class RecursiveCallGuardFactory
    {
        /// <summary>
        /// A null fallback gives the throwing guard rather than a guard whose fallback would fail
        /// on first recursion.
        /// </summary>
        public osslz<T> Create<T>(Func<T> whenRecursiveFunc)
        {
            return (whenRecursiveFunc == null)
                ? Create<T>() : new RecursiveCallGuard<T>(whenRecursiveFunc);
        }

        public osslz<T> Create<T>()
        {
            return new RecursiveCallGuard<T>();
        }

        private class RecursiveCallGuard<T0> : osslz<T0>, gorew, IDisposable
        {
            #region Fields =================================================================
            /////////////////////////////////////////////////////////////////////////////////
            // illegal value for the property <code>Level</code>
            // (indicates that the guard is not being used by the current thread)
            //
            private const int NotUsedLevel = 0;

            // first legal value of the property <code>Level</code>
            // (indicates that this guard is currently used by a method that is
            //  called for the first time in the current thread - there was no
            //  recursive call in this thread yet
            private const int FirstLevel = 1;
            /////////////////////////////////////////////////////////////////////////////////

            private readonly Func<RecursiveCallResult<T0>> whenRecursive;

            /// <summary>
            /// Counts nested entries on this instance. Example: one xmyuf gives 1, which is not
            /// recursive; a nested xmyuf gives 2, and kqwnu becomes true.
            /// </summary>
            private int level = NotUsedLevel;

            private readonly Func<RecursiveCallResult<T0>> whenNotRecursive;
            #endregion Fields ==============================================================

            #region Constructor ============================================================
            /// <summary>
            /// this() runs first and installs ThrowOnRecursion. This body then replaces it, so only
            /// the parameterless guard throws.
            /// </summary>
            public RecursiveCallGuard(Func<T0> whenRecursiveFunc) : this()
            {
                // Calls the fallback lazily on each recursive check and marks the result as
                // carrying a value.
                Func<RecursiveCallResult<T0>> whenNotRecursiveFunc = () => new RecursiveCallResult<T0>(true, whenRecursiveFunc());
                this.whenRecursive = qsgsb.uuhsg<RecursiveCallResult<T0>>(whenNotRecursiveFunc);
            }

            public RecursiveCallGuard()
            {
                // The non-recursive path always yields HasResult false with default(T0), telling
                // the caller to proceed normally.
                this.whenNotRecursive = qsgsb.uuhsg<RecursiveCallResult<T0>>(() => new RecursiveCallResult<T0>(false, default(T0)));
                this.whenRecursive = this.ThrowOnRecursion;
            }
            #endregion Constructor =========================================================

            #region Public methods =========================================================
            public void xmyuf()
            {
                this.level++;
            }

            public void mwgao()
            {
                this.level--;
            }

            public int wdnbe()
            {
                return this.level;
            }

            public RecursiveCallResult<T0> mdjbu()
            {
                // Evaluated against the current level, so the caller must already have called
                // xmyuf for this entry.
                return this.kqwnu() ? this.whenRecursive() : this.whenNotRecursive();
            }

            public void bvemc()
            {
                this.gtnzx(string.Empty);
            }

            public void gtnzx(string debugHint)
            {
                debugHint = debugHint ?? string.Empty;
                if (this.kqwnu())
                {
                    throw new FileSystemUnboundedRecursiveCallException(debugHint);
                }
            }

            /// <summary>
            /// Strictly greater: the first entry, at level 1, is not recursion.
            /// </summary>
            public bool kqwnu()
            {
                return this.level > FirstLevel;
            }

            /// <summary>
            /// Resets to zero instead of decrementing, clearing any unbalanced xmyuf calls at once.
            /// </summary>
            public void Dispose()
            {
                this.level = NotUsedLevel;
            }
            #endregion Public methods ======================================================

            #region Private methods ========================================================
            /// <summary>
            /// Reached from mdjbu only when kqwnu is true, so bvemc throws and the null is not
            /// returned on that path.
            /// </summary>
            private RecursiveCallResult<T0> ThrowOnRecursion()
            {
                this.bvemc();
                return null;
            }
            #endregion Private methods =====================================================
        }
    }
}
