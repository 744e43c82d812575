/*
 * Keeps recursion breakers in a dictionary keyed by arbitrary objects, reached through the rifik
 * wrapper. GetOrCreateBreaker returns the breaker already stored under a key, or asks the ahgdf
 * factory for a new one and stores it. RemoveBreaker drops an entry, so the next request for that
 * key builds a fresh breaker. Dispose passes through to the rifik wrapper.
 */
using System;
using System.Collections.Generic;

namespace draralor
{
	internal class RecursionBreakerStorage : IDisposable
	{
		private readonly rifik<Dictionary<object, IRecursionBreaker>> breakers;

		private readonly ahgdf breakerFactory;

		public RecursionBreakerStorage(ahgdf recursionBreakerFactory)
		{
			if (recursionBreakerFactory is null)
			{
				throw new ArgumentNullException("recursionBreakerFactory");
			}
			breakerFactory = recursionBreakerFactory;
			breakers = new rifik<Dictionary<object, IRecursionBreaker>>(() => new Dictionary<object, IRecursionBreaker>());
		}

		public IRecursionBreaker<T> GetBreaker<T>(object breakerKey)
		{
			IRecursionBreaker breaker;
			GetBreakers().TryGetValue(breakerKey, out breaker);
			// A missing key leaves breaker null, which casts to null. A breaker stored under the
			// same key for a different T throws InvalidCastException.
			return (IRecursionBreaker<T>)breaker;
		}

		public void RemoveBreaker(object breakerKey)
		{
			GetBreakers().Remove(breakerKey);
		}

		public IRecursionBreaker<T> GetOrCreateBreaker<T>(object breakerKey, Func<T> breakRecursionFunc)
		{
			if (breakerKey is null)
			{
				throw new ArgumentNullException("breakerKey");
			}
			IRecursionBreaker<T> existing = GetBreaker<T>(breakerKey);
			if (existing != null)
			{
				return existing;
			}
			IRecursionBreaker<T> breaker = breakerFactory.kvclr<T>(breakRecursionFunc);
			GetBreakers().Add(breakerKey, breaker);
			return breaker;
		}

		public IRecursionBreaker<T> GetOrCreateThrowingBreaker<T>(object breakerKey)
		{
			return GetOrCreateBreaker<T>(breakerKey, () =>
			{
				// The message is breakerKey.ToString(). The key is non-null here, because
				// GetOrCreateBreaker rejects null before any breaker is stored.
				throw new Rebex.IO.FileSystem.FileSystemUnboundedRecursiveCallException(breakerKey.ToString());
			});
		}

		private Dictionary<object, IRecursionBreaker> GetBreakers()
		{
			return breakers.etyox;
		}

		public void Dispose()
		{
			breakers.Dispose();
		}
	}
}
