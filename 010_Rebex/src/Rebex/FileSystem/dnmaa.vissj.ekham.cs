/*
 * Defines a provider exception type derived from FileSystemException, whose constructors pass the
 * message and inner exception straight to the base.
 */
using Rebex.IO.FileSystem;
using System;
using System.Diagnostics.CodeAnalysis;
namespace Rebex.FileSystem;
internal class FileSystemProviderException : FileSystemException
{
    public FileSystemProviderException()
    {
    }
    public FileSystemProviderException(string message)
        : base(message)
    {
    }
    public FileSystemProviderException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}
