using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace Rebex.Utils.Functional
{
	/// <summary>
	/// Helpers for delegates: a shared no-op action, memoization, and guards that swallow the
	/// exceptions of clean-up calls.
	/// </summary>
	internal static class FuncUtils
	{
		/// <summary>
		/// One shared no-op action; callers compare against it as a marker for "no continuation yet".
		/// </summary>
		public static readonly Action EMPTY_ACTION = () => { };

		/// <summary>
		/// Calls the function once, on first use, and returns that same result afterwards.
		/// </summary>
		public static Func<TR> Memoize<TR>(Func<TR> func)
		{
			if (func == null)
				throw new ArgumentNullException("func");

			var lazy = new Lazy<TR>(func, LazyThreadSafetyMode.ExecutionAndPublication);
			return () => lazy.Value;
		}

		/// <summary>
		/// Calls the function once per argument value and returns the cached result for repeated arguments.
		/// Type arguments go result first: Memoize&lt;TR, TA&gt;.
		/// </summary>
		public static Func<TA, TR> Memoize<TR, TA>(Func<TA, TR> func)
		{
			if (func == null)
				throw new ArgumentNullException("func");

			var cache = new ConcurrentDictionary<TA, TR>();
			return arg => cache.GetOrAdd(arg, func);
		}

		/// <summary>
		/// Runs the action and ignores any exception it throws.
		/// </summary>
		public static void WithExceptionGuard(Action action)
		{
			try
			{
				action();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Awaits the task made by the function and ignores any exception, thrown or faulted.
		/// </summary>
		public static async Task WithTaskExceptionGuard(Func<Task> taskFunc)
		{
			try
			{
				await taskFunc().ConfigureAwait(false);
			}
			catch (Exception)
			{
			}
		}

		public static Task WithTaskExceptionGuard<TA>(Func<TA, Task> taskFunc, TA arg)
		{
			return WithTaskExceptionGuard(() => taskFunc(arg));
		}
	}
}
