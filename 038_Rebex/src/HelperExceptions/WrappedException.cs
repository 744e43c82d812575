/*
 * Wraps an exception in a new one that reuses its message and keeps it as the inner exception.
 */
using System;

namespace HelperExceptions
{
    class WrappedException : System.Exception
    {
        /// <summary>
        /// A null argument throws NullReferenceException while reading its Message, before the base
        /// constructor runs.
        /// </summary>
        public WrappedException(System.Exception ex)
            : this(ex.Message, ex)
        {
        }

        public WrappedException(System.String message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
