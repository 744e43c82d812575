/*
 * Wraps another exception in a new one, keeping the original as the inner exception.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Rebex.Common
{
    internal class WrappedException : System.Exception
    {
        /// <summary>
        /// Reuses the inner exception's message, so a null argument throws NullReferenceException
        /// before the base constructor runs.
        /// </summary>
        public WrappedException(System.Exception innerException) : this(innerException.Message, innerException)
        {
        }
        public WrappedException(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
}
