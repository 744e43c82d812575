namespace Rebex.IO.FileSystem
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Runtime.Serialization;

    /// <summary>
    /// The exception that is thrown when a <see cref="Rebex.IO.FileSystem.FileSystem"/> or
    /// its component is in read-only mode and user attempts to modify contents. For example, attempting to write to file
    /// or directory that belongs to a read-only file system or which was opened in a read-only mode will throw
    /// this exception.
    /// </summary>
    /// <remarks>
    /// This exception is thrown when <see cref="Rebex.IO.FileSystem.FileAccess.Write"/>-based file access
    /// includes <see cref="Rebex.IO.FileSystem.FileOpenMode.ReadOnly"/> or <see cref="Rebex.IO.FileSystem.FileAccess.Delete"/>
    /// file access is requested.
    /// </remarks>
    [Serializable]
    [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors", Justification = "Rebex compliance.")]
    public class FileSystemIsReadOnlyException : FileSystemException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileSystemIsReadOnlyException"/> class.
        /// </summary>
        public FileSystemIsReadOnlyException() {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FileSystemIsReadOnlyException"/> class
        /// with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public FileSystemIsReadOnlyException(string message)
            : base(message) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FileSystemIsReadOnlyException"/> class
        /// with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception,
        /// or a null reference (Nothing in Visual Basic) if no inner exception is specified.</param>
        public FileSystemIsReadOnlyException(string message, Exception innerException)
            : base(message, innerException) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FileSystemIsReadOnlyException"/> class with serialized data.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="StreamingContext"/> that contains contextual information about the source or destination.</param>
        /// <exception cref="ArgumentNullException">The <paramref name="info"/> parameter is null.</exception>
        protected FileSystemIsReadOnlyException(SerializationInfo info, StreamingContext context)
            : base(info, context) {
        }
    }
}
