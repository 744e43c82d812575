/*
 * Defines an F# function object that reports whether a LogType's integer value equals a fixed
 * number, for use as a LogType -> bool predicate.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;

namespace LogFiltering
{
    internal static class LogTypeFilter 
    {
        [Serializable]
        internal sealed class LogTypeEquals : FSharpFunc<Rebex.DorviFen.Shared.LogType, bool>
        {
            /// <summary>
            /// The integer each LogType is compared against, set by the constructor.
            /// </summary>
            public int logType;
            
            [System.Diagnostics.DebuggerNonUserCode]
            internal LogTypeEquals(int p0)
            {
                this.logType = p0;
            }
            
            public override bool Invoke(Rebex.DorviFen.Shared.LogType t)
            {
                // Compares integer values, so a match needs equal numbers.
                return (int) t == this.logType;
            }
        }
    }
}
