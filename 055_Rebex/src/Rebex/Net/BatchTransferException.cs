using System;

namespace Rebex.Net
{
    /// <summary>
    /// Represents an exception thrown inside the <see cref="BatchTransfer.OnException" /> event.
    /// </summary>
    internal class BatchTransferException : Exception
    {
        /// <summary>
        /// Initializes new instance of BatchTransferException.
        /// </summary>
        /// <param name="inner">An inner exception</param>
        public BatchTransferException(Exception inner)
            : this(inner.Message, inner)
        {
        }

        /// <summary>
        /// Initializes new instance of BatchTransferException.
        /// </summary>
        /// <param name="message">An exception message</param>
        /// <param name="inner">An inner exception</param>
        public BatchTransferException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
