/*
 * Wraps another exception as its InnerException, with the inner message or a given one.
 */
namespace Rebex
{
    using System;

    internal class WrappedException : System.Exception
    {
        /// <summary>
        /// Reads innerException.Message, so a null argument throws NullReferenceException.
        /// </summary>
        public WrappedException(System.Exception innerException) :
                                        this(innerException.Message, innerException)
        {}

        public WrappedException(string message, System.Exception innerException) :
            base(message, innerException)
        {
        }
    }
}
