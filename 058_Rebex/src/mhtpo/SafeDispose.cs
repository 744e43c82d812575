#nullable enable
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace mhtpo
{
    /// <summary>
    /// Contains extension methods for safe resource disposal.
    /// </summary>
    public static class SafeDispose
    {
        /// <summary>
        /// Disposes a field safely in a multi-threaded environment.
        /// </summary>
        /// <typeparam name="T">The type of the resource.</typeparam>
        /// <param name="field">The resource to dispose.</param>
        public static void DisposeField<T>(ref T? field)
            where T : class, IDisposable
        {
            // The exchange clears the field atomically, so when several threads race only one
            // receives the instance and disposes it.
            var value = Interlocked.Exchange(ref field, default);
            value?.Dispose();
        }

        /// <summary>
        /// Disposes a field safely in a multi-threaded environment.
        /// </summary>
        /// <typeparam name="T">The type of the resource.</typeparam>
        /// <param name="field">The resource to dispose.</param>
        /// <returns>A task representing the pending disposal.</returns>
        public static ValueTask DisposeFieldAsync<T>(ref T? field)
            where T : class, IAsyncDisposable
        {
            var value = Interlocked.Exchange(ref field, default);
            // A field that was already null yields a completed task.
            return value?.DisposeAsync() ?? new ValueTask();
        }

        public static void DisposeAll(IEnumerable<IDisposable?> resources)
        {
            List<Exception>? exceptions = null;
            foreach (IDisposable? resource in resources)
            {
                try
                {
                    // Null entries are skipped, and one failing disposal does not stop the
                    // remaining ones.
                    resource?.Dispose();
                }
                catch (Exception e)
                {
                    (exceptions ??= new List<Exception>()).Add(e);
                }
            }

            if (exceptions != null)
            {
                // All failures are raised together after every resource has been tried; nothing is
                // thrown if none failed.
                throw new AggregateException(exceptions);
            }
        }

        public static void DisposeMany(params IDisposable?[] resources)
        {
            DisposeAll(resources);
        }
    }
}
