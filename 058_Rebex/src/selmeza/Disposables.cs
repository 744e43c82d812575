/*
 * Helpers that dispose objects held in fields or collections. The ...AndClear methods swap the
 * field to null with Interlocked.Exchange before disposing. If several threads race on the same
 * field, only the one that receives the non-null value disposes it, and afterwards the field reads
 * null. DisposeAll keeps going after a failing Dispose and reports every collected exception
 * together at the end.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace selmeza
{
    public static class Disposables
    {
        public static void DisposeAndClear<T>(ref T field) where T : class, IDisposable
        {
            ((IDisposable)Interlocked.Exchange(ref field, null))?.Dispose();
        }

        public static ValueTask DisposeAndClearAsync<T>(ref T field)
            where T : class, IAsyncDisposable
        {
            IAsyncDisposable disposable = Interlocked.Exchange(ref field, null);
            if (disposable == null)
            {
                // A field that was already null yields a completed ValueTask, so callers can await
                // the result either way.
                return default(ValueTask);
            }

            return disposable.DisposeAsync();
        }

        public static void DisposeAll<T>(IEnumerable<T> disposables)
            where T : IDisposable
        {
            // Errors are collected rather than rethrown so one failing item doesn't stop the rest.
            // Any failures surface after the loop as a single AggregateException.
            List<Exception> errors = new List<Exception>();
            foreach (T item in disposables)
            {
                try
                {
                    // Null entries are skipped rather than treated as failures.
                    if (item != null)
                    {
                        item.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    errors.Add(ex);
                }
            }

            if (errors.Count > 0)
            {
                throw new AggregateException(errors);
            }
        }

        public static void DisposeAll(params IDisposable[] disposables)
        {
            // A call with no arguments arrives here as an empty array and does nothing.
            if (disposables == null || disposables.Length == 0)
            {
                return;
            }

            DisposeAll<IDisposable>(disposables);
        }

        public static void DisposeArrayAndClear<T>(ref T[] field)
            where T : IDisposable
        {
            IEnumerable<T> items = Interlocked.Exchange(ref field, null);
            if (items == null) return;
            DisposeAll(items);
        }

        public static void DisposeSequenceAndClear<T>(ref IEnumerable<T> field)
            where T : IDisposable
        {
            IEnumerable<T> items = Interlocked.Exchange(ref field, null);
            if (items == null) return;
            DisposeAll(items);
        }
    }
}
