using System;
using Rebex.DorviFen.Shared;

namespace Rebex.DorviFen.WA.Server
{
    internal static class LogsService
    {
        // predicate matching entries of the given log type
        internal static Func<LogType, bool> HasLogType(LogType logType)
        {
            // The lambda captures logType, so every call returns its own fixed filter.
            return t => t == logType;
        }
    }
}
