/*
 * Wraps an integer log type code in an F# function object, whose Invoke reports whether a given
 * LogType has that numeric value.
 */
using System;

namespace LogFiltering
{
    internal static class LogTypeFilters
    {
        [Serializable]
        internal sealed class LogTypeEquals : Microsoft.FSharp.Core.FSharpFunc<Rebex.DorviFen.Shared.LogType, bool>
        {
            public int logType;
            [System.Diagnostics.DebuggerNonUserCode]
            internal LogTypeEquals(int logType) { this.logType = logType; }
            public override bool Invoke(Rebex.DorviFen.Shared.LogType t)
            {
                // The LogType is cast to int before comparing, so a value passes whenever its
                // number equals the stored code.
                return (int)t == logType;
            }
        }
    }
}
