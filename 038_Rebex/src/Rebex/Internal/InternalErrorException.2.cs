namespace Rebex.Internal
{
    /// <summary>
    /// Custom exception for internal error handling.
    /// </summary>
    class InternalErrorException : System.Exception
    {
        /// <summary>
        /// Constructor for InternalErrorException.
        /// </summary>
        /// <param name="message">The error message.</param>
        public InternalErrorException(string message) : base(message)
        {
        }

        /// <summary>
        /// Constructor for InternalErrorException.
        /// </summary>
        /// <param name="message">The error message.</param>
        /// <param name="inner">The inner exception.</param>
        public InternalErrorException(string message, System.Exception inner) : base(message, inner)
        {
        }
    }
}
