/*
 * Recursion breaker that also returns an nnjrz of items per key.
 */
using System;
using Rebex.IO.FileSystem;
using Rebex.IO.FileSystem.Notifications;

namespace sjqkt
{
	internal interface oxnjj<TKey, TItem> : IRecursionBreaker, IDisposable
	{
		nnjrz<TItem> jzlng(TKey key);
	}
}
