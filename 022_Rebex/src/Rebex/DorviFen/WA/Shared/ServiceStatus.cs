using System;
using Microsoft.FSharp.Core;

namespace Rebex.DorviFen.WA.Shared
{
    /// <summary>
    /// Represents controllable service state.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public enum ServiceStatus
    {
        /// Unknown state.
        Unknown  = 0,

        /// Not found.
        NotFound = 1,

        /// Not running.
        Stopped  = 2,

        /// Is between Running and Stopped.
        Stopping = 3,

        /// Is running.
        Started  = 4,

        /// Is between Stopped and Running.
        Starting = 5
    }
}
