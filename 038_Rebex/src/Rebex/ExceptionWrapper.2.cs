using System;

namespace Rebex
{
    /// <summary>
    /// Wraps an <see cref="Exception"/>.
    /// </summary>
    class ExceptionWrapper : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExceptionWrapper"/> class.
        /// </summary>
        /// <param name="inner">Inner exception.</param>
        public ExceptionWrapper(Exception inner)
            : this(inner.Message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExceptionWrapper"/> class.
        /// </summary>
        /// <param name="message">Message that describes the error.</param>
        /// <param name="inner">Inner exception.</param>
        public ExceptionWrapper(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
