/*
 * Wraps another exception, keeping it as the inner exception and reusing or replacing its message.
 */
using System;

namespace Sftp2Storage
{
    internal class ExceptionWrapper : Exception
    {
        /// <summary>
        /// Reuses the inner exception's message; a null argument throws NullReferenceException
        /// here.
        /// </summary>
        public ExceptionWrapper(Exception innerException) : this(innerException.Message, innerException) { }

        public ExceptionWrapper(string message, Exception innerException) : base(message, innerException) { }
    }
}
