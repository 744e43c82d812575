namespace bnybt {
    using System;
    using Rebex.IO.FileSystem;

    /// <summary>
    /// The exception that is thrown when the path is invalid.
    /// </summary>
    class InvalidPathException : FileSystemException {
        /// <summary>
        /// Adds no state of its own; every constructor passes its arguments straight to
        /// FileSystemException.
        /// </summary>
        public InvalidPathException() {
        }
        public InvalidPathException(string message) : base(message) {
        }
        public InvalidPathException(string message, Exception innerException) : base(message, innerException) {
        }
    }
}
