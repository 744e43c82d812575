// Written from its callers (jsxqw, HashInfo/SignatureInfo/SignatureHashInfo; 029's BufferedHashService, HttpSessionBase, AsyncAccessGate and the disposal paths): helpers that wrap delegates.
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace przdo
{
	internal static class lwknm
	{
		/// <summary>An action that does nothing (the initial, empty continuation).</summary>
		public static readonly Action fbvyl = () => { };

		/// <summary>A condition that is always false (sensitive data is not logged unless asked for).</summary>
		public static readonly Func<bool> odsbx = () => false;

		/// <summary>An operation that does nothing and is complete at once.</summary>
		public static readonly Func<Task> lxmzk = () => Task.CompletedTask;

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

		/// <summary>
		/// Awaits an operation on the given argument and swallows whatever it throws.
		/// </summary>
		public static async Task ourlc<T>(Func<T, Task> operation, T argument)
		{
			try
			{
				await operation(argument).ConfigureAwait(false);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Awaits an operation that yields a result and swallows whatever it throws; the result is dropped.
		/// </summary>
		public static async Task upxqm<T>(Func<Task<T>> operation)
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
