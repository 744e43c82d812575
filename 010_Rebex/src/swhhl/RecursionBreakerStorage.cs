/*
 * Keeps one recursion breaker per key, built by the given factory on first request and dropped
 * again by Remove. When the caller gives no break function, GetOrCreate supplies one that throws
 * FileSystemUnboundedRecursiveCallException carrying the key's text.
 */
using Rebex.IO.FileSystem;
using System;

namespace swhhl
{
    internal class RecursionBreakerStorage : IDisposable
    {
        readonly RecursionBreakerFactory factory;
        bynag<object, joxsc> breakers;

        public RecursionBreakerStorage(RecursionBreakerFactory recursionBreakerFactory)
        {
            if (recursionBreakerFactory == null)
                throw new ArgumentNullException("recursionBreakerFactory");

            factory = recursionBreakerFactory;
            breakers = new bynag<object, joxsc>();
        }

        /// <summary>
        /// Returns null when the key is absent; a breaker stored under the key with other type
        /// arguments makes the cast throw InvalidCastException.
        /// </summary>
        public qadle<TA, TR> Find<TA, TR>(object breakerKey)
        {
            joxsc breaker = null;
            breakers.TryGetValue(breakerKey, out breaker);

            return (qadle<TA, TR>)breaker;
        }

        public void Remove(object breakerKey)
        {
            joxsc breaker = null;

            breakers.vojvb(breakerKey, out breaker);
        }

        public qadle<TA, TR> GetOrCreate<TA, TR>(object breakerKey, kgbsq<TA, TR> breakFunc)
        {
            var key = breakerKey;
            if (key == null)
                throw new ArgumentNullException("breakerKey");

            qadle<TA, TR> breaker = Find<TA, TR>(key);
            if (breaker != null)
                return breaker;

            // Since a non-null function always reaches the factory, the factory's own default
            // breaker is not used on this path.
            breakFunc = breakFunc ?? (_ => { throw new FileSystemUnboundedRecursiveCallException(key.ToString()); });
            breaker = factory.Create(breakFunc);
            breakers.svudq(key, (joxsc)breaker);

            return breaker;
        }

        public qadle<TA, TR> GetOrCreateDefault<TA, TR>(object breakerKey)
        {
            return GetOrCreate<TA, TR>(breakerKey, null);
        }

        /// <summary>
        /// Setting the field to null before clearing makes a second Dispose do nothing.
        /// </summary>
        public void Dispose()
        {
            var current = breakers;
            breakers = null;
            current?.Clear();
        }
    }
}
