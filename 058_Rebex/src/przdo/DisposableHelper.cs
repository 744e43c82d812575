/*
 * Clears a disposable reference to null and disposes what it held, or disposes every item of a
 * sequence. The swap uses Interlocked.Exchange, so when two callers clear the same field only one
 * of them gets the object and disposes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace przdo;

public static class DisposableHelper {
    /// <summary>Gets the value and replaces it with <see langword="null"/>.</summary>
    public static T Exchange<T>(
        [System.Diagnostics.CodeAnalysis.AllowNull] ref T location)
        where T : class, IDisposable
        => Interlocked.Exchange(ref location, null);

    public static void DisposeMember<T>(ref T location)
        where T : class, IDisposable
    {
        ((IDisposable) Exchange(ref location))?.Dispose();
    }

    public static void DisposeAndClear<T>(ref T? value)
        where T : class, IDisposable
    {
        var disposable = Interlocked.Exchange(ref value, null);
        disposable?.Dispose();
    }

    public static void DisposeAll<T>(IEnumerable<T> disposables)
        where T : IDisposable
    {
        var exceptions = new List<Exception>();

        // Each item is disposed even if an earlier one threw; the failures are collected.
        foreach (var disposable in disposables) {
            try {
                (disposable as IDisposable)?.Dispose();
            } catch (Exception ex) {
                exceptions.Add(ex);
            }
        }

        // After every item has been tried, all collected failures are rethrown together as one
        // AggregateException.
        if (exceptions.Count > 0) {
            throw new AggregateException(exceptions);
        }
    }

    public static void DisposeAll(params IDisposable[] disposables) {
        ArgumentNullException.ThrowIfNull(disposables);

        // An empty array returns at once.
        if (disposables.Length == 0) return;

        DisposeAll(disposables.AsEnumerable());
    }
}
