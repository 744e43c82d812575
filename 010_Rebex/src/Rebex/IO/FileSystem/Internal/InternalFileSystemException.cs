namespace Rebex.IO.FileSystem.Internal {
    using Rebex.IO.FileSystem;

    /// <summary>
    /// Internal file system exception.
    /// </summary>
    internal class InternalFileSystemException : Rebex.IO.FileSystem.FileSystemException {
        
        /// <summary>
        /// Creates a new exception object.
        /// </summary>
        public InternalFileSystemException() : 
        base() {
        }
        
        /// <summary>
        /// Creates a new exception object with message text.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        public InternalFileSystemException(string message) : 
        base(message) {
        }
        
        /// <summary>
        /// Creates a new exception object with message text and inner exception.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        /// <param name="innerException">The innerException parameter contains
        /// a reference to the inner exception that is the cause of this exception.</param>
        public InternalFileSystemException(string message, System.Exception innerException) : 
        base(message, innerException) {
        }
    }
}
