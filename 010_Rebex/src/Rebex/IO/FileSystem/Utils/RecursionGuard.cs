using System;

namespace Rebex.IO.FileSystem.Utils
{
    /// <summary>
    /// Contains extension methods for invoking methods with recursion control.
    /// </summary>
    internal static class RecursionGuard
    {
        /// <summary>
        /// One shared storage for every Protect call; breakers are kept per key in it.
        /// </summary>
        private static readonly RecursionBreakerStorage defaultStorage = new RecursionBreakerStorage(new RecursionBreakerFactory());


        /// <summary>
        /// Retrieves a storage object that maintains function breakers.
        /// </summary>
        public static RecursionBreakerStorage Storage
        {
            get
            {
                return defaultStorage;
            }
        }


        /// <summary>
        /// Protects the function against recursion by a breaker passed in a method parameter.
        /// </summary>
        /// <param name="breakerKey">An object that identifies the breaker in the storage.</param>
        public static Func<IRecursionBreaker<T>, T> WithBreaker<T>(this Func<T> func, RecursionBreakerStorage storage, object breakerKey)
        {
            if (func == null)
            {
                throw new ArgumentNullException("func");
            }
            if (storage == null)
            {
                throw new ArgumentNullException("storage");
            }
            if (breakerKey == null)
            {
                throw new ArgumentNullException("breakerKey");
            }

            // Enter is never paired with Leave here; depth only drops because the outermost call
            // removes the breaker from storage.
            return breaker =>
            {
                #region precondition
                if (breaker == null)
                {
                    throw new ArgumentNullException("breaker");
                }
                #endregion

                breaker.Enter();

                // has recursion been detected?
                bool isRecursive = breaker.IsRecursive();
                // Read once, so the finally block decides removal based on the depth at entry, not
                // after func runs.
                var result = breaker.GetResult();
                // break the call if the breaker says so
                if (result.U)
                {
                    return result.I;
                }

                try
                {
                    return func();
                }
                finally
                {
                    // remove the breaker from storage if not recursed
                    if (!isRecursive)
                    {
                        storage.Remove(breakerKey);
                    }
                }
            };
        }


        /// <summary>
        /// Invokes a function in protected scope that breaks unbound recursion.
        /// </summary>
        /// <param name="breakerKey">Object used for detection same method scope.</param>
        /// <returns>A new delegate with recursion detection capability.</returns>
        public static Func<T> Protect<T>(this Func<T> originalFunc, object breakerKey)
        {
            // On recursion the protected function returns default(T) instead of throwing.
            return Protect(originalFunc, breakerKey, DefaultValue<T>);
        }

        /// <summary>
        /// Invokes a function in protected scope that breaks unbound recursion.
        /// </summary>
        /// <param name="breakerKey">Object used for detection same method scope.</param>
        /// <returns>A new delegate with recursion detection capability.</returns>
        public static Func<T> Protect<T>(this Func<T> originalFunc, object breakerKey, Func<T> breakRecursionFunc)
        {
            if (originalFunc == null)
            {
                throw new ArgumentNullException("originalFunc");
            }
            if (breakerKey == null)
            {
                throw new ArgumentNullException("breakerKey");
            }
            if (breakRecursionFunc == null)
            {
                throw new ArgumentNullException("breakRecursionFunc");
            }

            // The breaker is fetched from storage on each call; after the outermost call removes it
            // from storage, a later call gets a fresh instance.

            // Each invocation builds a fresh wrapper and looks up the breaker by the shared key.
            return () => originalFunc.WithBreaker(Storage, breakerKey)(defaultStorage.GetOrCreate(breakerKey, breakRecursionFunc));
        }

        /// <summary>
        /// Creates an <see cref="System.Action" /> delegate that disposes the object with recursion protection.
        /// </summary>
        /// <param name="disposable">An instance of the disposable object.</param>
        /// <returns>An <see cref="System.Action"/> that disposes the object and ignores recursion.</returns>
        public static System.Action ToSafeDispose(this System.IDisposable disposable)
        {
            if (disposable == null)
            {
                throw new ArgumentNullException("disposable");
            }

            // A new random key per call keeps each disposable's breaker apart from all others.
            var breakerKey = Guid.NewGuid().ToString();
            Action dispose = disposable.Dispose;

            // A nested Dispose of the same object during disposal returns the default instead of
            // recursing.
            var protectedDispose = Protect<object>((Func<object>)Rebex.Utils.KC.L(dispose), (object)breakerKey);
            var finalAction = new Action(() =>
                {
                    var result = protectedDispose();
                });

            return finalAction;
        }

        private static T DefaultValue<T>()
        {
            return default(T);
        }
    }
}
