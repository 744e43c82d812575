using Rebex.IO.FileSystem;
using System;

namespace msvcr;

/// <summary>
/// Represents a provider specific file system exception.
/// </summary>
internal class EFileSystemException : Rebex.IO.FileSystem.FileSystemException
{
    /// <summary>
    /// The constructors only forward to the Rebex base, so callers can catch these as
    /// FileSystemException.
    /// </summary>
    public EFileSystemException()
    {
    }

    public EFileSystemException(string message)
        : base(message)
    {
    }

    public EFileSystemException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}
