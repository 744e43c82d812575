using System;
using System.Buffers;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Rebex
{
    /// <summary>
    /// Base exception for all Rebex-related exceptions.
    /// </summary>
    internal class RebexException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RebexException"/> class with an empty message.
        /// </summary>
        public RebexException() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="RebexException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public RebexException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="RebexException"/> class with a specified error message
        /// and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception, or null to use an empty string.</param>
        /// <param name="innerException">The exception that is the cause of the current exception, or null if no inner exception is specified.</param>
        public RebexException(string message, Exception innerException) : base(message, innerException) { }
    }
}
