/*
 * Wraps another exception in an internal exception type, keeping the original as the inner
 * exception.
 */
using System;
using System.Security.Cryptography;

using System.Runtime.CompilerServices;

namespace Rebex
{
    internal class WrappedException : Exception
    {
        /// <summary>
        /// Copies the wrapped exception's message, so a null argument throws NullReferenceException
        /// here.
        /// </summary>
        public WrappedException(Exception innerException) : this(innerException.Message, innerException)
        {
        }

        public WrappedException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
