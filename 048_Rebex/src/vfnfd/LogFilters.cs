/*
 * Supplies an F# predicate closure that matches a LogType against a captured integer value.
 */
using System;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Shared;

namespace vfnfd;

static class LogFilters {
    [Serializable]
    internal sealed class LogTypeEquals : FSharpFunc<LogType, bool> {
        public int logType;

        [System.Diagnostics.DebuggerNonUserCode]
        internal LogTypeEquals(int p0)
        {
            logType = p0;
        }

        public override bool Invoke(LogType t) {
            // Casting to int compares the enum's underlying numeric value with the stored one.
            return ((int)t == this.logType);
        }
    }
}
