namespace brimebex {
    /// <summary>
    /// A general-purpose exception raised internally by the library.
    /// </summary>
    internal class InternalLibraryException : System.Exception {
        /// <summary>
        /// Create a new InternalLibraryException with an unspecified error message.
        /// </summary>
        public InternalLibraryException() : base() { }

        /// <summary>
        /// Create a new InternalLibraryException with an specific error message.
        /// </summary>
        /// <param name="message">The error message.</param>
        public InternalLibraryException(string message) : base(message) { }

        /// <summary>
        /// Create a new InternalLibraryException with an specific error message and
        /// a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The error message.</param>
        /// <param name="innerException">The exception that is the cause of the error.</param>
        public InternalLibraryException(string message, System.Exception innerException) : base(message, innerException) { }
    }
}
