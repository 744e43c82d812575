/*
 * Internal exception derived from FileSystemBaseException; its three constructors pass any message
 * and inner exception straight to the base class.
 */
using System;

namespace FileSystemInternal;

internal class FileSystemOperationException : FileSystemBaseException
{
    public FileSystemOperationException()
    {
    }
    public FileSystemOperationException(string message)
        : base(message)
    {
    }
    public FileSystemOperationException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}
