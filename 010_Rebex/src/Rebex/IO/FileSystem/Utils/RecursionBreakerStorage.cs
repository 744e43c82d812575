using System;
using System.Collections.Generic;
using Rebex.Utils;

namespace Rebex.IO.FileSystem.Utils
{
    /// <summary>
    /// A container for breakers. Keeps method breakers in a private storage.
    /// </summary>
    internal class RecursionBreakerStorage : IDisposable
    {
        /// <summary>
        /// Breakers live in a KT holder, so which dictionary a call sees depends on that holder,
        /// not on this storage alone.
        /// </summary>
        private readonly KT<Dictionary<object, IRecursionBreaker>> breakers;
        private readonly RecursionBreakerFactory factory;

        public RecursionBreakerStorage(RecursionBreakerFactory recursionBreakerFactory)
        {
            if (recursionBreakerFactory == null)
            {
                throw new ArgumentNullException("recursionBreakerFactory");
            }

            factory = recursionBreakerFactory;
            // The factory creates an empty dictionary whenever the holder needs a new one.
            breakers = new KT<Dictionary<object, IRecursionBreaker>>(() => new Dictionary<object, IRecursionBreaker>());
        }

        /// <summary>
        /// Gets a recursion breaker in the storage specified by the key.
        /// </summary>
        /// <param name="breakerKey">A key of the breaker.</param>
        /// <returns>A found breaker; otherwise <c>null</c>.</returns>
        public IRecursionBreaker<T> Find<T>(object breakerKey)
        {
            var current = GetBreakers();
            IRecursionBreaker found;

            IRecursionBreaker<T> result;

            if (current.TryGetValue(breakerKey, out found))
            {
                // Throws InvalidCastException if the key was stored with a breaker of a different
                // T.
                result = (IRecursionBreaker<T>)found;
            }
            else
            {
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Removes a breaker from the storage by the key.
        /// </summary>
        /// <param name="breakerKey">A key of a recursion breaker in the storage.</param>
        public void Remove(object breakerKey)
        {
            var current = GetBreakers();

            // A missing key is not an error; the result is ignored.
            bool removed = current.Remove(breakerKey);
        }

        /// <summary>
        /// Retrieves a recursion breaker from the storage or creates one if a breaker with specified key doesn't exist.
        /// </summary>
        /// <param name="breakerKey">A key of the breaker.</param>
        /// <returns>A found or created breaker with specified key.</returns>
        /// <exception cref="System.ArgumentNullException">The <paramref name="breakerKey"/> is <c>null</c>.</exception>
        public IRecursionBreaker<T> GetOrCreate<T>(object breakerKey, Func<T> breakRecursionFunction)
        {
            if (breakerKey == null)
            {
                throw new ArgumentNullException("breakerKey");
            }

            IRecursionBreaker<T> existing = Find<T>(breakerKey);
            // if a breaker exists for the key already, return the breaker
            if (existing != null)
            {
                return existing;
            }

            // generates a breaker object
            IRecursionBreaker<T> created = this.factory.Create<T>(breakRecursionFunction);
            // Adds the breaker to the storage
            GetBreakers().Add(breakerKey, created);

            return created;
        }

        /// <summary>
        /// Default break function throws with the key's text as the message, so a detected
        /// recursion never returns a value.
        /// </summary>
        public IRecursionBreaker<T> GetOrCreate<T>(object breakerKey)
        {
            return GetOrCreate<T>(breakerKey, () =>
                {
                    throw new FileSystemUnboundedRecursiveCallException(breakerKey.ToString());
                });
        }


        #region IDisposable Members


        public void Dispose()
        {
            // Disposes the holder of breaker dictionaries; breakers themselves are not disposed
            // one by one.
            breakers.Dispose();
        }


        #endregion


        private Dictionary<object, IRecursionBreaker> GetBreakers()
        {
            return breakers.O;
        }
    }
}
