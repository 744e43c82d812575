using System;

using Rebex;
using Rebex.IO.FileSystem;

namespace FileSystemInternals;

/// <summary>
/// Exception class defining exceptions that can be thrown from a file system.
/// </summary>
internal class FileSystemOperationException : FileSystemException
{
    /// <summary>
    /// Initializes a new instance of the <see cref="FileSystemOperationException"/> class.
    /// </summary>
    public FileSystemOperationException() { }

    /// <summary>
    /// Initializes a new instance of the <see cref="FileSystemOperationException"/> class with a specified message.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    public FileSystemOperationException(string message) : base(message) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="FileSystemOperationException"/> class with a specified error message and a reference
    /// to the inner exception that is the cause of this exception.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    /// <param name="innerException">
    /// The exception that is the cause of the current exception. If the
    /// innerException parameter is not a null reference, the current exception is raised in a catch block that
    /// handles the inner exception.
    /// </param>
    public FileSystemOperationException(string message, Exception innerException) : base(message, innerException) { }

}
