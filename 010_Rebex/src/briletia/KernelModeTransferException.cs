using FileSystemException = Rebex.IO.FileSystem.FileSystemException;
using System;


namespace briletia
{
    /// <summary>
    /// Reports a failure while moving data in a kernel-mode transfer. It derives from the same base
    /// as the other provider errors.
    /// </summary>
    public class KernelModeTransferException : FileSystemException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="KernelModeTransferException"/> class.
        /// </summary>
        public KernelModeTransferException() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="KernelModeTransferException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public KernelModeTransferException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="KernelModeTransferException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The inner exception.</param>
        public KernelModeTransferException(string message, Exception innerException) : base(message, innerException) { }
    }
}
