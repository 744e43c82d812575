namespace Rebex.IO.FileSystem
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;

    /// <summary>
    /// The exception that is thrown when file system operation is stopped by user-defined cancellation signal.
    /// </summary>
    [Serializable]
    [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors", Justification = "Rebex compliance.")]
    public class FileSystemOperationCanceledException : FileSystemException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileSystemOperationCanceledException"/> class.
        /// </summary>
        public FileSystemOperationCanceledException() {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FileSystemOperationCanceledException"/> class
        /// with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public FileSystemOperationCanceledException(string message)
            : base(message) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FileSystemOperationCanceledException"/> class
        /// with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception,
        /// or a null reference (Nothing in Visual Basic) if no inner exception is specified.</param>
        public FileSystemOperationCanceledException(string message, Exception innerException)
            : base(message, innerException) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FileSystemOperationCanceledException"/> class with serialized data.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="StreamingContext"/> that contains contextual information about the source or destination.</param>
        /// <exception cref="ArgumentNullException">The <paramref name="info"/> parameter is null.</exception>
        protected FileSystemOperationCanceledException(SerializationInfo info, StreamingContext context)
            : base(info, context) {
        }
    }
}
