using System;

namespace Common
{
    /// <summary>
    /// Base exception class for errors from the components. Derived from <see cref="Exception"/>.
    /// </summary>
    internal class CommonException : System.Exception
    {
        /// <summary>
        /// Constructs an exception that is a wrapper around the input exception
        /// </summary>
        /// <param name="inner">The exception to convert</param>
        public CommonException(Exception inner)
            : this(inner.Message, inner)
        {
        }

        /// <summary>
        /// Constructs an exception that is a wrapper around the input exception
        /// </summary>
        /// <param name="message">The exception message</param>
        /// <param name="inner">The inner exception</param>
        public CommonException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
