using System;
using System.Diagnostics.CodeAnalysis;

namespace gsusi {
    /// <summary>
    /// Basic operation performed by <see cref="dfq" />.
    /// </summary>
    [Flags]
    internal enum TransferOperation {
        /// <summary>
        /// Undefined.
        /// </summary>
        Undefined = 0x1,
        /// <summary>
        /// Send <see cref="dfl" />.
        /// </summary>
        SendHeader = 0x2,
        /// <summary>
        /// Send message content.
        /// </summary>
        SendContent = 0x4,
        /// <summary>
        /// Finish writing.
        /// </summary>
        FinishWrite = 0x8,
        /// <summary>
        /// Receive <see cref="dfp" />.
        /// </summary>
        ReceiveHeader = 0x10,
        /// <summary>
        /// Receive message content.
        /// </summary>
        ReceiveContent = 0x20,
        /// <summary>
        /// Read finished.
        /// </summary>
        ReadFinished = 0x40,

        /// <summary>
        /// Verification of the root.
        /// </summary>
        VerifyRoot = 0x80,

        /// <summary>
        /// Idle.
        /// </summary>
        Idle = 0x8000,
    }

    /// <summary>
    /// A flavor of the message.
    /// </summary>
    internal enum MessageVersion {
        /// <summary>
        /// Default version for sending.
        /// </summary>
        Default = 0,

        /// <summary>
        /// Version #2.
        /// </summary>
        Version2 = 2,

        /// <summary>
        /// Version #3.
        /// </summary>
        Version3 = 3,
    }

}
