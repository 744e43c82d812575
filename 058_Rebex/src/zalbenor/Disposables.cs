/*
 * Helpers for releasing IDisposable objects. The ref-based methods atomically swap a field to
 * null, so only one caller receives and disposes the old instance. The collection methods dispose
 * every item and gather failures into one AggregateException instead of stopping at the first.
 */
namespace zalbenor
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Versioning;
    using System.Threading;

    public static class Disposables
    {
        // https://stackoverflow.com/a/10390605
        // https://learn.microsoft.com/en-us/dotnet/fundamentals/code-analysis/nullable-warnings#suppress-warnings
        public static T? Take<T>([AllowNull] ref T location) where T : class, IDisposable => Interlocked.Exchange(ref location, null);

        /// <summary>
        /// Does nothing when the field is already null, and two threads racing here dispose the
        /// object at most once.
        /// </summary>
        public static void DisposeAndClear<T>(ref T location) where T : class, IDisposable => Take(ref location)?.Dispose();

        /// <summary>
        /// Same effect as DisposeAndClear, with the exchange written inline.
        /// </summary>
        public static void ExchangeAndDispose<T>(ref T location) where T : class, IDisposable => Interlocked.Exchange(ref location, null)?.Dispose();

        /// <summary>
        /// Calls <see cref="IDisposable.Dispose"/> on all <paramref name="disposables"/>, collecting any exceptions
        /// </summary>
        /// <param name="disposables"></param>
        /// <exception cref="AggregateException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public static void DisposeEach<T>(IEnumerable<T> disposables)
            where T : IDisposable
        {
            var errors = new List<Exception>();

            foreach (var disposable in disposables)
            {
                try
                {
                    // Null elements are skipped, and a throwing Dispose does not stop the
                    // remaining items from being disposed.
                    disposable?.Dispose();
                }
                catch (Exception e)
                {
                    errors.Add(e);
                }
            }

            if (errors.Count > 0)
                throw new AggregateException(errors);
        }

        /// <summary>
        /// Calls <see cref="IDisposable.Dispose"/> on all <paramref name="ds"/>, collecting any exceptions
        /// </summary>
        /// <param name="ds"></param>
        /// <exception cref="AggregateException"></exception>
        public static void DisposeAll(params IDisposable[] ds)
        {
            ArgumentNullException.ThrowIfNull(ds);
            if (ds.Length == 0) return;

            DisposeEach(ds);
        }
    }
}
