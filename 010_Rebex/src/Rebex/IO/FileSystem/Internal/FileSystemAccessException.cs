using Rebex;
using Rebex.IO.FileSystem;
using System;
using System.Runtime.Serialization;

namespace Rebex.IO.FileSystem.Internal {
    /// <summary>Represents errors that occur during accessing of <see cref="T:Rebex.IO.FileSystem.FileSystem" />.</summary>
    [Serializable]
    internal class FileSystemAccessException : FileSystemException {
        /// <overloads>
        /// Initializes a new instance of the <see cref="T:Rebex.IO.FileSystem.Internal.FileSystemAccessException" /> class.
        /// </overloads>
        public FileSystemAccessException() {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Rebex.IO.FileSystem.Internal.FileSystemAccessException" /> class
        /// with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public FileSystemAccessException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Rebex.IO.FileSystem.Internal.FileSystemAccessException" /> class
        /// with a specified error message and a reference to the inner exception
        /// that is the cause of this exception.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public FileSystemAccessException(string message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Rebex.IO.FileSystem.Internal.FileSystemAccessException" /> class
        /// from serialized data.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo" /> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext" /> that contains contextual information about the source or destination.</param>
        protected FileSystemAccessException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
