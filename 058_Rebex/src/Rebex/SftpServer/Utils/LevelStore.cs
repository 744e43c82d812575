using System;
using System.Collections.Generic;
using System.Reactive.Disposables;

namespace Rebex.SftpServer.Utils
{
    public static class LevelStore
    {
        public static String DefaultScopeName = "Default";

        /// <summary>
        /// Checks whether the provided log level is required in the current scope.
        /// </summary>
        /// <param name="requiredLevel">The required log level.</param>
        /// <returns>True if the specified log level has been required in the current scope.</returns>
        public static bool IsRequired(LogLevelEx requiredLevel)
        {
            return _scope.Contains(requiredLevel);
        }

        /// <summary>
        /// Levels are pushed in order and the disposable pops the same count, so scopes must be
        /// disposed in reverse order of creation.
        /// </summary>
        public static IDisposable RequireScoped(params LogLevelEx[] requiredLevels)
        {
            foreach (LogLevelEx level in requiredLevels)
            {
                _scope.Push(level);
            }

            return Disposable.Create(() =>
            {
                for (int loop = 0; loop < requiredLevels.Length; loop++)
                {
                    // This pops by count, not by value; disposing twice or out of order removes
                    // levels that belong to another scope.
                    _scope.Pop();
                }
            });
        }

        /// <summary>
        /// One static stack is shared by all threads without locking, so concurrent scopes mix
        /// their levels.
        /// </summary>
        private static readonly Stack<LogLevelEx> _scope = new Stack<LogLevelEx>();
    }
}
