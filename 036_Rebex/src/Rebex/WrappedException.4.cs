using System;

namespace Rebex
{
    /// <summary>
    /// Obscured exception. (Internal).
    /// </summary>
    class WrappedException : Exception
    {
        /// <summary>
        /// Internal.
        /// </summary>
        public WrappedException(Exception innerException) : this(innerException.Message, innerException)
        {
        }
        /// <summary>
        /// Internal.
        /// </summary>
        public WrappedException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
