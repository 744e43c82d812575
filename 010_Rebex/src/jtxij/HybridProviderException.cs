using FileSystemException = Rebex.IO.FileSystem.FileSystemException;
namespace jtxij;

using System;

/// <summary>
/// Failure type for the combined view; every constructor only forwards its arguments to FileSystemException.
/// </summary>
internal class HybridProviderException : FileSystemException
{
    public HybridProviderException()
    {
    }

    public HybridProviderException(string? message)
        : base(message)
    {
    }

    public HybridProviderException(string? message, Exception? innerException)
        : base(message, innerException)
    {
    }
}
