using System;

namespace Rebex.Net
{
    /// <summary>
    /// This exception carries no message and is used to signal an aborted operation.
    /// </summary>
    internal class FtpAbortException : System.Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FtpAbortException"/>
        /// </summary>
        public FtpAbortException()
            : base()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="FtpAbortException"/> for the error that aborted the operation.
        /// </summary>
        public FtpAbortException(Exception inner)
            : base(null, inner)
        { }
    }

    /// <summary>
    /// Wraps usual exceptions.
    /// </summary>
    internal class FtpTransferException : System.Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FtpTransferException"/>
        /// </summary>
        public FtpTransferException(Exception inner)
            : base(inner.Message, inner)
        { }
    }
}
