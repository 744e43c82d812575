using Rebex;
using System;
using System.Collections.Generic;
using System.IO.MemoryMappedFiles;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace Rebex.Logging
{
    /// <summary>
    /// Provides extension methods for exception.
    /// </summary>
    public static class RebexExceptionExtensions
    {
        /// <summary>
        /// The write lock is taken even for lookups, because IsLogged prunes dead entries and
        /// removes matches.
        /// </summary>
        private static readonly ReaderWriterLockSlim SyncLock = new ReaderWriterLockSlim(LockRecursionPolicy.NoRecursion);
        /// <summary>
        /// Weak references let logged exceptions be garbage-collected. Dead entries are pruned
        /// whenever the list is touched.
        /// </summary>
        private static readonly List<WeakException> Exceptions = new List<WeakException>();

        private readonly struct WeakException
        {
            public readonly int? ExitCode;
            public readonly WeakReference WeakReference;

            public WeakException(WeakReference wr, int? exitCode = default)
            {
                this.WeakReference = wr;
                this.ExitCode = exitCode;
            }
        }

        private static void RemoveOutdatedExceptionReferences()
        {
            // Iterating backwards keeps indices valid across RemoveAt.
            for ( int i = Exceptions.Count - 1; i >= 0; i-- )
            {
                WeakReference reference = Exceptions[i].WeakReference;
                if ( !reference.IsAlive )
                    Exceptions.RemoveAt(i);
            }
        }
    
        /// <summary>
        /// Finds whether exception has been logged.
        /// </summary>
        /// <param name="e"><see cref="Exception"/> to find.</param>
        /// <param name="removeFromQueue">Whether the exception should be removed from cached logged items on match or not.</param>
        /// <param name="exitCode">Exit code associated with the exception, if provided to match the exception.</param>
        public static bool IsLogged(this Exception? e, bool removeFromQueue, out int? exitCode)
        {
            bool ret = false;
            exitCode = default;

            // For an AggregateException, the inner exception also counts as a match, so a logged
            // exception wrapped by a task is still recognised.
            Exception? inner = e is AggregateException ae ? ae.InnerException : null;

            try
            {
                SyncLock.EnterWriteLock();

                // Every entry is scanned, so all matching duplicates are removed when requested.
                // Because the scan runs backwards, exitCode ends up taken from the earliest-added
                // match.
                for ( int i = Exceptions.Count - 1; i >= 0; i-- )
                {
                    WeakReference reference = Exceptions[i].WeakReference;
                    if ( !reference.IsAlive )
                    {
                        Exceptions.RemoveAt(i);
                        continue;
                    }
                    
                    if ( !(reference.Target == e || (inner != null && reference.Target == inner)) )
                        continue;

                    ret = true;
                    exitCode = Exceptions[i].ExitCode;
                    if ( removeFromQueue )
                        Exceptions.RemoveAt(i);
                }

                return ret;
            }
            finally
            {
                SyncLock.ExitWriteLock();
            }
        }

        /// <summary>
        /// Logs the exception and marks it as logged so that it can be re-thrown.
        /// </summary>
        /// <param name="e"><see cref="Exception"/> to be logged and re-thrown.</param>
        /// <param name="exitCode">Exit code of the application that was caused by the exception.</param>
        public static Exception ThrowLog(this Exception e, int? exitCode = default)
        {
            // The message is passed as a template argument, so braces inside it are not parsed as
            // template holes.
            Serilog.Log.Error(e, "{@Message}", e.Message);

            // Returns the exception so callers can write throw e.ThrowLog().
            return e.Rethrow(exitCode);
        }

        /// <summary>
        /// Logs the message and marks the exception as logged so that it can be re-thrown.
        /// </summary>
        /// <param name="e"><see cref="Exception"/> to be re-thrown.</param>
        /// <param name="messageTemplate">Message that should be logged.</param>
        /// <param name="args">Message template parameters.</param>
        public static Exception LogAndRethrow(this Exception e, string messageTemplate, params object[] args)
        {
            Serilog.Log.Error(messageTemplate, args);

            return e.Rethrow(default);
        }

        /// <summary>
        /// Logs the exception message and marks the exception as logged so that it can be re-thrown.
        /// </summary>
        /// <param name="e"><see cref="Exception"/> to be logged and re-thrown.</param>
        /// <param name="exitCode">Exit code of the application that was caused by the exception.</param>
        public static Exception LogAndRethrow(this Exception e, int? exitCode = default)
        {
            Serilog.Log.Error("{@Message}", e.Message);

            return e.Rethrow(exitCode);
        }

        /// <summary>
        /// Returns the <see cref="Exception"/> for re-throwing while caching its value to prevent duplication while handling different exceptions.
        /// </summary>
        /// <param name="e"><see cref="Exception"/></param>
        /// <param name="exitCode">Exit code of the application that was caused by the exception.</param>
        public static Exception Rethrow(this Exception e, int? exitCode = default)
        {
            try
            {
                SyncLock.EnterWriteLock();

                // Pruning before adding keeps the list from growing with collected exceptions.
                // Registering the same exception twice adds a second entry.
                RemoveOutdatedExceptionReferences();
                Exceptions.Add(new WeakException(new WeakReference(e), exitCode));
                return e;
            }
            finally
            {
                SyncLock.ExitWriteLock();
            }
        }
    }
}
