using System;
using Rebex.IO.FileSystem.Internal;
using Rebex.Utils;

namespace Rebex.IO.FileSystem.Utils
{
    /// <summary>
    /// HelperBasedOperation
    /// </summary>
    internal class PBO
    {
        #region CONSTRUCTORS

        /// <summary>
        /// Initializes new instance of class <see cref="PBO"/>
        /// </summary>
        public PBO()
        {
        } 
        #endregion

        #region METHODS

        /// <summary>
        /// Creates new helper with specified function returning value of type <typeparamref name="T0"/>.
        /// </summary>
        /// <typeparam name="T0">Generic parameter defining destination type of the helper</typeparam>
        /// <param name="func">Function to invoke to get item.</param>
        /// <returns>Fully initialized helper</returns>
        public BBO<T0> D<T0>(Func<T0> func)
        {
            // A null function falls back to the helper that never has an item, instead of failing
            // later on Invoke.
            if (func == null)
            {
                return this.D<T0>();
            }

            return new GBO<T0>(func);
        }

        /// <summary>
        /// Creates new helper for values of type <typeparamref name="T0"/>.
        /// The is no custom method,  item is always none.
        /// </summary>
        /// <typeparam name="T0">Generic parameter defining destination type of the helper</typeparam>
        /// <returns>Fully initialized helper that is always empty.</returns>
        public BBO<T0> D<T0>()
        {
            return new GBO<T0>();
        }

        #endregion

        private class GBO<T0> : BBO<T0>, UBO, IDisposable
        {
            #region CONSTANTS

            /// <summary>
            /// Used when helper is not full
            /// </summary>
            private const int NotFull = 0;

            /// <summary>
            /// Used when helper is full
            /// </summary>
            private const int Full = 1;
            #endregion

            #region FIELDS

            /// <summary>
            /// Function which is invoked for each wave.
            /// </summary>
            private readonly Func<HBO<T0>> _waveFunc;

            /// <summary>
            /// Counter of waves to determine if it overflows
            /// </summary>
            private int _waveCount;

            /// <summary>
            /// Used when helper is empty
            /// </summary>
            private readonly Func<HBO<T0>> _emptyFunc;

            #endregion

            #region CONSTRUCTORS

            /// <summary>
            /// Constructor of simple iterator used in wave based operations. (term wave based operation is used for operation
            /// that accesses temporal data storage while operation is not finished).
            /// Method can be invoked from within the code of core method (known as internal method) or
            /// using specified unbounded function/method if specified.
            /// However if specified function is calling this core method, then this new core method must be a wrapper of those old one.
            /// Otherwise this iterator would fail because counting mechanism would reset it for each wave. If core is not calling
            /// delegated function, then this iterator is not required.
            /// </summary>
            /// <param name="func">Function invoked during each wave.</param>
            public GBO(Func<T0> func)
                : this()
            {
                // The supplied function is wrapped so every wave returns a result with Ready set
                // to true. The base constructor has already run and set the empty function and a
                // zero counter, so only the wave function is replaced here.
                _waveFunc = Rebex.Utils.OG.N(() => new HBO<T0>(true, func.Invoke()));
            }

            /// <summary>
            /// Constructor of simple iterator used in wave based operations. (term wave based operation is used for operation
            /// that accesses temporal data storage while operation is not finished).
            /// Method must be invoked from within the code of core method (known as internal method).
            /// </summary>
            public GBO()
            {
                // The empty result is built with Ready false and default(T0), so callers can tell
                // no item from a default-valued item.
                this._emptyFunc = Rebex.Utils.OG.N(() => new HBO<T0>(false, default(T0)));

                this._waveCount = 0;
                // Without a custom function, reaching a recursive wave throws from U. If U does
                // not throw, null is returned, so C may yield null rather than a result.
                this._waveFunc = () =>
                {
                    this.U();
                    return null;
                };
            }

            #endregion

            #region METHODS

            /// <summary>
            /// Increments wave number
            /// </summary>
            public void A()
            {
                // A and V must be called in pairs around each wave, otherwise the counter drifts
                // and B reports recursion wrongly or never.
                this._waveCount++;
            }

            /// <summary>
            /// Decrements wave number
            /// </summary>
            public void V()
            {
                // Nothing stops the counter from going negative; B then just returns false.
                this._waveCount--;
            }

            /// <summary>
            /// Current wave number
            /// </summary>
            public int R()
            {
                return this._waveCount;
            }

            /// <summary>
            /// Returns result from HBO
            /// </summary>
            /// <returns>HBO</returns>
            public HBO<T0> C()
            {
                // The wave function runs only once recursion is detected, that is, from the second
                // nested wave on. Waves 0 and 1 get the empty result.
                if (this.B())
                {
                    return this._waveFunc.Invoke();
                }

                return this._emptyFunc.Invoke();
            }

            /// <summary>
            /// Checks if operation is running in recursive mode and throws exception if yes.
            /// </summary>
            public void U()
            {
                this.U(String.Empty);
            }

            /// <summary>
            /// Checks if operation is running in recursive mode and throws exception if yes.
            /// </summary>
            /// <param name="exceptionMessage">Message of the exception thrown on recursion</param>
            public void U(string exceptionMessage)
            {
                // A null message becomes an empty string, so the exception is never built with
                // null.
                var exMsg = exceptionMessage ?? String.Empty;
                if (this.B())
                {
                    throw new FileSystemUnboundedRecursiveCallException(exMsg);
                }
            }

            /// <summary>
            /// Checks if recursive operation occurs
            /// </summary>
            /// <returns>true - if it occurs, otherwise false</returns>
            public bool B()
            {
                //During first iteration operation should be allowed to run because this iteration
                //does not contain any intermediate result and the methods that was called should handle its execution
                //based on the fact if intermediate results are sent or not.
                return this._waveCount > 1;
            }

            #region INTERFACE

            /// <summary>
            /// Nothing is held, so Dispose does nothing; it exists so the helper can be used in a
            /// using block.
            /// </summary>
            public void Dispose()
            {
            }
            #endregion

            #endregion

        }
    }
}
