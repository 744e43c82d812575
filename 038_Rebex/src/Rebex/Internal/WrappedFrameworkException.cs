namespace Rebex.Internal
{
    using System;

    #region "    Internal Exception Classes"

    #region "    WrappedFrameworkException"

    /// <summary>
    /// Wraps framework exception with exception text provided by argument.
    /// </summary>
    internal class WrappedFrameworkException : Exception
    {
        /// <summary>
        /// Creates a new instance of WrappedFrameworkException class using the message of the inner exception.
        /// </summary>
        public WrappedFrameworkException(Exception innerException) : this(innerException.Message, innerException)
        {
        }

        /// <summary>
        /// Creates a new instance of WrappedFrameworkException class with specified message and inner exception.
        /// </summary>
        public WrappedFrameworkException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
    #endregion

    #endregion
}
