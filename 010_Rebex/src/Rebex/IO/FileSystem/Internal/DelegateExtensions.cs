namespace Rebex.IO.FileSystem.Internal
{
	using Rebex.IO.FileSystem.Utils;
	using System;

	/// <summary>
	/// Represents <see cref="Func{HN,T0}"/> extensions.
	/// </summary>
	internal static class DelegateExtensions
	{
		private const string RecursionKeyFormat = "RecursionKey:{0} - {1}";

		internal static readonly KIM DefaultDelegateLock = new KIM(new XIM());

		/// <summary>
		/// Allows function execution using a <see cref="KIM"/> lock instance.
		/// </summary>
		/// <typeparam name="T">Type of the value returned by the function.</typeparam>
		/// <param name="f">Function to execute under the lock.</param>
		/// <param name="c">Context identifying the function.</param>
		/// <param name="g">The function passed to the lock.</param>
		/// <param name="l">Lock to use for access synchronization; <see cref="DefaultDelegateLock"/> if <c>null</c>.</param>
		internal static Func<HN, T> LockGlobal<T>(this Func<HN, T> f, string c, Func<T> g, KIM l)
		{
			// A null lock falls back to one lock shared by all callers of these overloads.
			KIM locker = l ?? DefaultDelegateLock;

			return p =>
				{
					// The key combines the node path and the context string, so locking is per
					// node and per function.
					string recursionKey = string.Format(RecursionKeyFormat, p.UG, c);

					var lockedfn = locker.L<T>(recursionKey, g);

					Func<T> invoker = () => f(p);
					return AIM.U<T>(invoker, locker, recursionKey)(lockedfn);
				};
		}

		/// <summary>
		/// Allows function execution using global <see cref="KIM"/> instance.
		/// </summary>
		/// <typeparam name="T">Type of the value returned by the function.</typeparam>
		/// <param name="f">Function to execute under global lock - <see cref="DefaultDelegateLock"/>.</param>
		/// <param name="c">Context identifying the function.</param>
		internal static Func<HN, T> LockGlobal<T>(this Func<HN, T> f, string c)
		{
			return LockGlobal<T>(f, c, null, null);
		}

		internal static Func<HN, T> LockGlobal<T>(this Func<HN, T> f, string c, Func<T> g)
		{
			return LockGlobal<T>(f, c, g, null);
		}
	}
}
