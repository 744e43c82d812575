/*
 * Three types are defined here. The first is an async segment source that passes each segment and
 * a state object to a callback. The second is a decoder state holding step, offset, length and
 * remaining counters. The third is MessageFlags, the flags for send or receive operations.
 */
using System;
using System.Threading.Tasks;
using System.Net.Sockets;

namespace gnyis
{
    internal interface ISegmentSource<T>
    {
        Task ReadAsync(Func<ArraySegment<T>, object, Task> callback, object state);
    }
}

namespace gnyis
{
    internal struct DecoderState
    {
        public int Step;

        public int Offset;

        public int Length;

        public int Remaining;
    }
}

namespace gnyis
{
    /// <summary>
    /// Flags specifying the type of send or receive operation.
    /// </summary>
    [Flags]
    internal enum MessageFlags
    {
        AsyncResult = 128,

        EndOfRecord = 64,

        IgnoreHostFlags = 32,

        Peek = 16,

        DontRoute = 8,

        OutOfBand = 4,

        Broadcast = 2,

        Truncated = 1,

        Multicast = 32768
    }
}
