/*
 * Builds an F# predicate over LogType that is true only for values whose integer code equals the
 * code captured when the object is made.
 */
using System;

namespace Rebex.DorviFen.WA.Server
{
    internal static class LogFilters
    {
        [System.Serializable]
        internal sealed class LogTypeEquals : Microsoft.FSharp.Core.FSharpFunc<Rebex.DorviFen.Shared.LogType, bool>
        {
            public int logType;
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LogTypeEquals(int p0)
            {
                this.logType = p0;
            }

            public override bool Invoke(Rebex.DorviFen.Shared.LogType t)
            {
                // The check compares the enum's integer value, so a stored code with no named
                // LogType member never matches.
                return (int)t == this.logType;
            }
        }
    }
}
