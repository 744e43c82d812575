using System;
using System.Runtime.Serialization;

using Rebex.IO.FileSystem;

// ReSharper disable once CheckNamespace

namespace kweew
{
    /// <summary>
    /// Exception class for errors of the hybrid file system alias path provider.
    /// </summary>
    [Serializable]
    internal class AliasFileSystemException : FileSystemException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AliasFileSystemException"/> class.
        /// </summary>
        public AliasFileSystemException()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AliasFileSystemException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public AliasFileSystemException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AliasFileSystemException"/> class with a specified error message
        /// and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception, or a null reference
        /// ( Nothing in Visual Basic) if no inner exception is specified.</param>
        public AliasFileSystemException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>Initializes a new instance of the <see cref="AliasFileSystemException"/> class.
        /// Serialization constructor.</summary>
        /// <param name="info"><see cref="SerializationInfo"/> that holds serialized object
        /// data about the exception being thrown.</param>
        /// <param name="context"><see cref="StreamingContext"/> that contains contextual
        /// information about the source or destination.</param>
        protected AliasFileSystemException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
