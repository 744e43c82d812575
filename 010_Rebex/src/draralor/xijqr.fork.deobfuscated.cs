/*
 * Wraps functions with a recursion breaker keyed by an object and held in a shared static
 * RecursionBreakerStorage. BreakRecursion fetches or creates the breaker on each call and runs the
 * wrapper built by WithBreaker. That wrapper enters the breaker, returns the break result when one
 * is present, and otherwise runs the function. After the outermost call it removes the breaker
 * from storage. ToReentrancySafeDisposeAction applies this to Dispose under a fresh key.
 */
using System;

namespace draralor
{
	internal static class RecursionBreakerExtensions
	{
		/// <summary>
		/// One storage shared by every BreakRecursion call, so callers that use equal keys share
		/// one breaker.
		/// </summary>
		private static readonly RecursionBreakerStorage defaultStorage = new RecursionBreakerStorage(new ahgdf());

		public static RecursionBreakerStorage DefaultStorage
		{
			get
			{
				return defaultStorage;
			}
		}

		public static Func<IRecursionBreaker<TR>, TR> WithBreaker<TR>(this Func<TR> func, RecursionBreakerStorage storage, object breakerKey)
		{
			if (func is null)
			{
				throw new ArgumentNullException("func");
			}
			if (storage is null)
			{
				throw new ArgumentNullException("storage");
			}
			if (breakerKey is null)
			{
				throw new ArgumentNullException("breakerKey");
			}
			// The returned function receives the breaker as an argument; storage and breakerKey
			// are used only to remove it afterwards.
			return breaker =>
			{
				if (breaker is null)
				{
					throw new ArgumentNullException("breaker");
				}
				breaker.Enter();
				bool isNested = breaker.IsNested();
				ekiug<TR> breakResult = breaker.GetBreakResult();
				// When jyltn is set, zffzo is returned and func does not run; this path never
				// reaches the removal below.
				if (breakResult.jyltn)
				{
					return breakResult.zffzo;
				}
				TR result;
				try
				{
					result = func();
				}
				finally
				{
					// Only a non-nested call removes the breaker, and the finally block does so
					// even when func throws. The next top-level call then gets a newly created
					// breaker.
					if (!isNested)
					{
						storage.RemoveBreaker(breakerKey);
					}
				}
				return result;
			};
		}

		public static Func<TR> BreakRecursion<TR>(this Func<TR> func, object breakerKey)
		{
			return BreakRecursion<TR>(func, breakerKey, DefaultValue<TR>);
		}

		public static Func<TR> BreakRecursion<TR>(this Func<TR> originalFunc, object breakerKey, Func<TR> breakRecursionFunc)
		{
			if (originalFunc is null)
			{
				throw new ArgumentNullException("originalFunc");
			}
			if (breakerKey is null)
			{
				throw new ArgumentNullException("breakerKey");
			}
			if (breakRecursionFunc is null)
			{
				throw new ArgumentNullException("breakRecursionFunc");
			}
			// Taken from storage on each call, so every call uses the breaker currently stored
			// for the key.
			return () =>
			{
				IRecursionBreaker<TR> breaker = defaultStorage.GetOrCreateBreaker<TR>(breakerKey, breakRecursionFunc);
				// Each call builds the wrapper again and passes the breaker taken here.
				return originalFunc.WithBreaker(DefaultStorage, breakerKey)(breaker);
			};
		}

		public static Action ToReentrancySafeDisposeAction(this IDisposable disposable)
		{
			if (disposable is null)
			{
				throw new ArgumentNullException("disposable");
			}
			// A new GUID per call gives each returned action its own breaker key, so separate
			// disposables do not share one.
			string id = Guid.NewGuid().ToString();
			Func<zhqce> function = qsgsb.qyejk(new Action(disposable.Dispose));
			Func<zhqce> guarded = function.BreakRecursion(id);
			return () => guarded();
		}

		private static TR DefaultValue<TR>()
		{
			return default(TR);
		}
	}
}
