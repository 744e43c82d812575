using System;
using System.IO;

namespace RemoteTransfer
{
    /// <summary>
    /// Holds an output stream and whether carriage returns are added to it.
    /// </summary>
    internal class CrLfOutputState
    {
        /// <summary>
        /// The output stream.
        /// </summary>
        public readonly Stream Output;

        /// <summary>
        /// Text files must have <c>CR</c> added.
        /// </summary>
        public readonly bool AddCarriageReturn;

        /// <summary>
        /// -1 means no character has been written yet.
        /// </summary>
        public int LastCharacter;

        /// <summary>
        /// Set when a CR was seen but the following character is not yet known.
        /// </summary>
        public bool HasPendingCarriageReturn;

        /// <summary>
        /// Initializes a new instance of the CrLfOutputState class.
        /// </summary>
        /// <param name="output">Reference to the output file.</param>
        /// <param name="addCr">Indicates whether to add carriage return codes.</param>
        public CrLfOutputState(Stream output, bool addCr)
        {
            this.Output = output;
            this.AddCarriageReturn = addCr;
            this.LastCharacter = -1;
        }
    }

    /// <summary>
    /// Used for managing parallel transfers.
    /// </summary>
    internal class ChunkTransferState
    {
        /// <summary>
        /// The output the block belongs to.
        /// </summary>
        public readonly CrLfOutputState State;

        /// <summary>
        /// The position of the block in the resulting file.
        /// </summary>
        public readonly long RemoteOffset;

        /// <summary>
        /// Total length of the block in the resulting file.
        /// </summary>
        public readonly int Count;

        /// <summary>
        /// Matches a server reply to this block when several requests are outstanding.
        /// </summary>
        public uint RequestId;

        /// <summary>
        /// Indicates the reason of failure.
        /// </summary>
        public Exception Error;

        /// <summary>
        /// Initializes a new instance of the ChunkTransferState class.
        /// </summary>
        /// <param name="info">Output state.</param>
        /// <param name="remoteOffset">The position of the block in the resulting file.</param>
        /// <param name="count">Total length of the block in the resulting file.</param>
        public ChunkTransferState(CrLfOutputState info, long remoteOffset, int count)
        {
            this.State = info;
            // Offset into the resulting file, which differs from the source offset once CRs are
            // added.
            this.RemoteOffset = remoteOffset;
            this.Count = count;
        }
    }
}
