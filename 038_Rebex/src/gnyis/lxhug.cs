/*
 * Byte-sized operation scope (target, destination, parent) and start, progress and end phases.
 */
using System;

namespace gnyis
{
    internal enum OperationScope : byte
    {
        Target = 0,
        Destination = 1,
        Parent = 2,
    }
}

namespace gnyis
{
    internal enum ProgressPhase
    {
        Start = 0,

        Progress = 1,

        End = 2
        ,
    }
}
