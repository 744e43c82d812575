/*
 * Wraps an exception, reusing its message and keeping it as InnerException.
 */
using System;

namespace FtpBridge
{
    internal class WrappedTransferException : Exception
    {
        public WrappedTransferException(System.Exception inner)
            : base(inner.Message, inner)
        {
        }
    }
}
