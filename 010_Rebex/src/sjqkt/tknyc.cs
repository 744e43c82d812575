/*
 * Stores one recursion breaker per key, creating it on first request through the jqvgi factory and
 * removing it when fycwg is called. Breakers are stored untyped and cast back to the requested
 * type arguments on lookup.
 */
using System;
using System.Collections.Concurrent;

namespace sjqkt
{
    internal class tknyc : IDisposable
    {
        private readonly jqvgi breakerFactory;

        private ConcurrentDictionary<object, IRecursionBreaker> breakers;

        public tknyc(jqvgi recursionBreakerFactory)
        {
            if (recursionBreakerFactory == null)
                throw new ArgumentNullException("recursionBreakerFactory");
            this.breakerFactory = recursionBreakerFactory;
            this.breakers = new ConcurrentDictionary<object, IRecursionBreaker>();
        }

        public oxnjj<TA, TR> afhyx<TA, TR>(object breakerKey)
        {
            this.breakers.TryGetValue(breakerKey, out var breaker);
            // A missing key gives null, and a key stored with other type arguments makes this cast
            // throw InvalidCastException.
            return (oxnjj<TA, TR>)(object)breaker;
        }

        public void fycwg(object breakerKey)
        {
            this.breakers.TryRemove(breakerKey, out _);
        }

        public oxnjj<TA, TR> pjxlu<TA, TR>(object breakerKey, Func<TA, TR> breakRecursionFunc)
        {
            if (breakerKey == null)
                throw new ArgumentNullException("breakerKey");
            var existing = this.afhyx<TA, TR>(breakerKey);
            if (existing != null)
                return existing;
            // Without a break function, the breaker throws
            // FileSystemUnboundedRecursiveCallException carrying the key's text on recursion.
            breakRecursionFunc = breakRecursionFunc ?? new Func<TA, TR>(delegate(TA arg) { throw new Rebex.IO.FileSystem.FileSystemUnboundedRecursiveCallException(breakerKey.ToString()); });
            oxnjj<TA, TR> created = this.breakerFactory.mqgqa(breakRecursionFunc);
            // If another thread stored a breaker for this key first, TryAdd keeps that one, and
            // the instance returned here is not the stored one.
            this.breakers.TryAdd(breakerKey, (IRecursionBreaker)created);
            return created;
        }

        public oxnjj<TA, TR> ddcis<TA, TR>(object breakerKey)
        {
            return this.pjxlu<TA, TR>(breakerKey, null);
        }

        public void Dispose()
        {
            ConcurrentDictionary<object, IRecursionBreaker> local = this.breakers;
            // Nulling the field first means a second Dispose finds null and does nothing.
            this.breakers = null;
            if (local != null)
                local.Clear();
        }
    }
}
