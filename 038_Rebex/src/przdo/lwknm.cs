// Written from its callers (jsxqw, HashInfo/SignatureInfo/SignatureHashInfo, 029's BufferedHashService and the disposal paths): helpers that wrap delegates.
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace przdo
{
	internal static class lwknm
	{
		/// <summary>
		/// Wraps a function so that each argument is computed once; later calls with an equal argument
		/// return the stored result.
		/// </summary>
		public static Func<TArg, TResult> blmsh<TResult, TArg>(Func<TArg, TResult> function)
		{
			if (function == null)
			{
				throw new ArgumentNullException(nameof(function));
			}
			ConcurrentDictionary<TArg, TResult> results = new ConcurrentDictionary<TArg, TResult>();
			return argument => results.GetOrAdd(argument, function);
		}

		/// <summary>
		/// Wraps a creator so that it runs at most once; concurrent callers wait for that one run and
		/// every call returns its result.
		/// </summary>
		public static Func<T> amwvu<T>(Func<T> creator)
		{
			if (creator == null)
			{
				throw new ArgumentNullException(nameof(creator));
			}
			Lazy<T> value = new Lazy<T>(creator, LazyThreadSafetyMode.ExecutionAndPublication);
			return () => value.Value;
		}

		/// <summary>
		/// Runs an action and swallows whatever it throws, so that later steps still run.
		/// </summary>
		public static void lgony(Action action)
		{
			try
			{
				action();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Awaits an operation and swallows whatever it throws, so that later steps still run.
		/// </summary>
		public static async Task uksce(Func<Task> operation)
		{
			try
			{
				await operation().ConfigureAwait(false);
			}
			catch
			{
			}
		}
	}
}
