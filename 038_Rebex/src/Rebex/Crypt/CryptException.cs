/*
 * An internal exception type that adds nothing to Exception beyond its message and optional inner
 * cause.
 */
using System;
using System.Security.Cryptography;

namespace Rebex.Crypt
{
    internal class CryptException : Exception
    {
        public CryptException(string message) : base(message)
        {
        }

        /// <summary>
        /// Wraps a lower-level exception as InnerException, keeping its own stack trace.
        /// </summary>
        public CryptException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
