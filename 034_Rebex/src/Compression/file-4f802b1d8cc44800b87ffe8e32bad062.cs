/*
 * Defines the flush modes, stream states and option enums that a compressor uses, together with
 * the ICompressor contract. Callers push bytes in with ProcessInput, then call ReadOutput while
 * State reports HasOutput.
 */
namespace Compression
{
    using System;

    [Flags]
    internal enum FlushKind
    {
        None,
        Sync,
        /// <summary>
        /// FlushKind is marked [Flags], so Finish (3) includes the Sync bit (1), and a test for
        /// Sync is also true for Finish.
        /// </summary>
        Finish = 3
    }

    internal enum HeaderField
    {
        Zero,
        One,
        Three = 3,
        Four = 4,
        Five = 5,
        Six = 6,
        Fifteen = 15
    }

    internal enum Strategy
    {
        Default,
        Fast
    }

    internal interface ICompressor
    {
        void ProcessInput(byte[] buffer, int offset, int count, FlushKind flush);
        int Reset();
        int ReadOutput(byte[] buffer, int offset, int count);

        StreamState State { get; }
    }

    internal enum StreamState
    {
        NeedsInput = 1,
        HasOutput = 2,
        Finished = 3
    }

    internal enum WindowMode
    {
        Small,
        Medium,
        Large = 2
    }
}
