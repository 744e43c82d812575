/*
 * Wraps functions so that a recursion breaker, kept in a RecursionBreakerStorage under a key, can
 * return a stored result instead of calling the function again. Protect builds the guarded call
 * from a given breaker. BreakRecursion looks up or creates that breaker on each call in the shared
 * static storage. ToRecursionSafeAction applies this to Dispose.
 */
using System;

namespace Rebex.IO.FileSystem.Utils
{
	internal static class RecursionBreakerExtensions
	{
		private static readonly RecursionBreakerStorage storage = new RecursionBreakerStorage(new PBO());

		public static RecursionBreakerStorage Storage
		{
			get
			{
				return storage;
			}
		}

		public static Func<IRecursionBreaker<T>, T> Protect<T>(
			this Func<T> func,
			RecursionBreakerStorage storage,
			object breakerKey)
		{
			if (func == null)
				throw new ArgumentNullException("func");
			if (storage == null)
				throw new ArgumentNullException("storage");
			if (breakerKey == null)
				throw new ArgumentNullException("breakerKey");

			return breaker =>
			{
				if (breaker == null)
					throw new ArgumentNullException("breaker");
				// Enter runs before the result check, so the depth counts this call.
				breaker.Enter();
				var isNested = breaker.IsNested();
				HBO<T> result = breaker.GetResult();
				// When GetResult reports T, its O is returned and func is skipped.
				if (result.T)
				{
					return result.O;
				}
				try
				{
					return func();
				}
				finally
				{
					// isNested was captured before func ran, so only the outermost call removes
					// the breaker, and nested calls share it.
					if (!isNested)
						storage.RemoveRecursionBreaker(breakerKey);
				}

			};
		}

		public static Func<T> BreakRecursion<T>(
			this Func<T> originalFunc,
			object breakerKey)
		{
			// Uses default(T) as the break result, for example null for object or 0 for int.
			return originalFunc.BreakRecursion<T>(breakerKey, RecursionBreakerExtensions.GetDefault<T>);
		}

		public static Func<T> BreakRecursion<T>(
			this Func<T> originalFunc,
			object breakerKey,
			Func<T> breakRecursionFunc)
		{
			if (originalFunc == null)
				throw new ArgumentNullException("originalFunc");
			if (breakerKey == null)
				throw new ArgumentNullException("breakerKey");
			if (breakRecursionFunc == null)
				throw new ArgumentNullException("breakRecursionFunc");

			// The breaker is looked up on each call; Protect removes its key after the
			// outermost call, so the next outermost call starts with a fresh breaker.
			return () => originalFunc.Protect(RecursionBreakerExtensions.Storage, breakerKey)(
				storage.GetRecursionBreaker<T>(breakerKey, breakRecursionFunc));
		}

		public static Action ToRecursionSafeAction(
			this IDisposable disposable)
		{
			if (disposable == null)
				throw new ArgumentNullException("disposable");
			// A fresh Guid key gives each returned action its own breaker.
			var key = Guid.NewGuid().ToString();
			var dispose = new Action(disposable.Dispose);
			// The Action from OG.O is cast to Func<object> so it can go through BreakRecursion.
			// Its result is ignored below.
			var disposeFunc = (Func<object>)Rebex.Utils.OG.O(dispose);
			var protectedFunc = disposeFunc.BreakRecursion(key);
			var action = new System.Action(
				() =>
					{
						var result = protectedFunc();
					});
			return action;
		}

		private static T GetDefault<T>()
		{
			return default(T);
		}
	}
}
