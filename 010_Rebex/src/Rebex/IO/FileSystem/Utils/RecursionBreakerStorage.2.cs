using System;
using System.Collections.Generic;
using Rebex.Utils;

namespace Rebex.IO.FileSystem.Utils
{
	/// <summary>
	/// Keeps recursion breakers by key; the dictionary is a plain Dictionary, without locking,
	/// reached through the wrapper's A property.
	/// </summary>
	internal class RecursionBreakerStorage : IDisposable
	{
		private readonly PG<Dictionary<object, IRecursionBreaker>> breakers;

		private readonly PBO recursionBreakerFactory;

		private static Func<Dictionary<object, IRecursionBreaker>> dictionaryFactory;

		public RecursionBreakerStorage(PBO recursionBreakerFactory)
		{
			if (recursionBreakerFactory == null)
				throw new ArgumentNullException("recursionBreakerFactory");

			this.recursionBreakerFactory = recursionBreakerFactory;
			if (dictionaryFactory == null)
			{
				dictionaryFactory = CreateDictionary;
			}

			this.breakers = new PG<Dictionary<object, IRecursionBreaker>>(dictionaryFactory);
		}

		/// <summary>
		/// Returns the recursion breaker stored under the key, or <c>null</c> if there is none.
		/// </summary>
		/// <param name="key">The key of the recursion breaker.</param>
		public IRecursionBreaker<T> FindRecursionBreaker<T>(object key)
		{
			IRecursionBreaker breaker;
			var found = this.GetBreakers().TryGetValue(key, out breaker);
			// A stored breaker of another result type makes this cast throw InvalidCastException.
			return (IRecursionBreaker<T>)breaker;
		}

		/// <summary>
		/// Demark the tracking <paramref name="key"/> to the recursion breaker factory.
		/// </summary>
		/// <param name="key">The object, put into tracking storage under <see cref="GetRecursionBreaker{T}(object)"/>
		/// or <see cref="GetRecursionBreaker{T}(object, Func{T})"/> method.</param>
		public void RemoveRecursionBreaker(object key)
		{
			var removed = this.GetBreakers().Remove(key);
		}

		/// <summary>
		/// Breaks possibly infinite recursion loop between recursive functions using unique <paramref name="breakerKey"/>.
		/// </summary>
		public IRecursionBreaker<T> GetRecursionBreaker<T>(
			object breakerKey,
			Func<T> breakRecursionFunc)
		{
			if (breakerKey == null)
				throw new ArgumentNullException("breakerKey");

			// Re-entry with the same key reuses the stored breaker, which is how nested calls are
			// detected.
			var existing = this.FindRecursionBreaker<T>(breakerKey);

			if (existing != null)
				return existing;

			var created = this.recursionBreakerFactory.D<T>(breakRecursionFunc);
			// Add throws if the key was added between the lookup above and this line.
			this.GetBreakers().Add(breakerKey, created);
			return created;
		}

		public IRecursionBreaker<T> GetRecursionBreaker<T>(object breakerKey)
		{
			// By default, recursion that reaches the break point throws, with the key text as the
			// message.
			return this.GetRecursionBreaker<T>(breakerKey, () => throw new FileSystemUnboundedRecursiveCallException(breakerKey.ToString()));
		}

		/// <summary>
		/// Returns the dictionary.
		/// </summary>
		/// <returns>The dictionary.</returns>
		private Dictionary<object, IRecursionBreaker> GetBreakers()
		{
			return this.breakers.A;
		}

		public void Dispose()
		{
			this.breakers.Dispose();
		}

		private static Dictionary<object, IRecursionBreaker> CreateDictionary()
		{
			return new Dictionary<object, IRecursionBreaker>();
		}
	}
}
