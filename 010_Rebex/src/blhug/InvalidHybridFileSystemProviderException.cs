/*
 * Defines an exception derived from Rebex's FileSystemException whose constructors pass an
 * optional message and inner exception to the base class.
 */
namespace blhug;

using System;
using Rebex.IO.FileSystem;

internal class InvalidHybridFileSystemProviderException : FileSystemException
{
    public InvalidHybridFileSystemProviderException() { }
    public InvalidHybridFileSystemProviderException(string message) : base(message) { }
    public InvalidHybridFileSystemProviderException(string message, Exception innerException) : base(message, innerException) { }
}
