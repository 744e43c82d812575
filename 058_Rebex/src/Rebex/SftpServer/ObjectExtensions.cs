/*
 * Disposal helpers. The ref overloads atomically swap the caller's field to null before disposing,
 * so repeated or concurrent calls on one field dispose the instance at most once. Bulk disposal
 * continues past failures.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Rebex.SftpServer;

public static class ObjectExtensions
{
	public static void OwnerDispose<T>(ref T? owner)
		where T : class, IDisposable
	{
		var obj = Interlocked.Exchange(ref owner, null);
		obj?.Dispose();
	}

	public static ValueTask OwnerDisposeAsync<T>(ref T? owner)
		where T : class, IAsyncDisposable
	{
		var obj = Interlocked.Exchange(ref owner, null);
		if (obj is null)
			return ValueTask.CompletedTask;

		return obj.DisposeAsync();
	}

	public static void DisposeMany<T>(IEnumerable<T> disposables)
		where T : IDisposable
	{
		List<Exception>? exceptions = null;

		// Every item is attempted even if earlier ones throw. Exceptions are collected and
		// rethrown together as one AggregateException after the loop.
		foreach (T disposable in disposables)
		{
			try
			{
				// Null elements are skipped.
				disposable?.Dispose();
			}
			catch (Exception ex)
			{
				(exceptions ??= new List<Exception>()).Add(ex);
			}
		}

		if (exceptions?.Count > 0)
			throw new AggregateException(exceptions);
	}

	public static void DisposeMany(params IDisposable?[]? disposables)
	{
		// A null or empty array returns without doing anything.
		if (disposables is not null && disposables is not [])
			DisposeMany<IDisposable>(disposables!);
	}

	public static void DisposeAndClear<T>(ref T[]? disposables)
		where T : IDisposable
	{
		var items = Interlocked.Exchange(ref disposables, null);
		if (items is not null)
			DisposeMany(items);
	}

	public static void DisposeAndClear<T>(ref IEnumerable<T>? disposables)
		where T : IDisposable
	{
		var items = Interlocked.Exchange(ref disposables, null);
		if (items is not null)
			DisposeMany(items);
	}
}
