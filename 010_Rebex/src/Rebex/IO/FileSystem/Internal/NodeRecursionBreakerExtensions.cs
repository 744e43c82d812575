using System;
using Rebex.IO.FileSystem.Utils;

namespace Rebex.IO.FileSystem.Internal
{
	/// <summary>
	/// Wraps node functions into breaking recursion around them.
	/// </summary>
	internal static class NodeRecursionBreakerExtensions
	{
		/// <summary>
		/// The pattern to build recursion breaker usage trackier string.
		/// </summary>
		private const string RecursionKeyFormat = "RecursionKey:{0} - {1}";
		/// <summary>
		/// The default recursion breaker storage.
		/// </summary>
		internal static readonly RecursionBreakerStorage DefaultStorage = new RecursionBreakerStorage(new PBO());

		/// <summary>
		/// Wraps the function into breaking recursion around it.
		/// </summary>
		internal static Func<NT, T> WithRecursionBreaker<T>(
			this Func<NT, T> func,
			string operationName,
			Func<T> breakRecursionFunc,
			RecursionBreakerStorage storage)
		{
			if (storage == null)
			{
				// A null storage falls back to one shared static storage.
				storage = NodeRecursionBreakerExtensions.DefaultStorage;
			}

			return node =>
			{
				// The key joins the node's XX value and the operation name, so each node and
				// operation pair is tracked apart.
				var key = String.Format(RecursionKeyFormat, node.XX, operationName);

				// The breaker is looked up or created before Protect runs, so a nested call on the
				// same node and operation finds the outer breaker.
				var breaker = storage.GetRecursionBreaker<T>(key, breakRecursionFunc);

				// Protect removes the key once the outermost call ends, so the next top-level call
				// starts fresh.
				var protectedFunc = RecursionBreakerExtensions.Protect<T>(() => func(node), storage, key);
				return protectedFunc(breaker);
			};
		}

		/// <summary>
		/// Wraps the function into breaking recursion around it.
		/// </summary>
		internal static Func<NT, T> WithRecursionBreaker<T>(
			this Func<NT, T> func,
			string operationName)
		{
			return func.WithRecursionBreaker(operationName, null, null);
		}

		/// <summary>
		/// Wraps the function into breaking recursion around it.
		/// </summary>
		internal static Func<NT, T> WithRecursionBreaker<T>(
			this Func<NT, T> func,
			string operationName,
			Func<T> breakRecursionFunc)
		{
			return func.WithRecursionBreaker(operationName, breakRecursionFunc, null);
		}
	}
}
