using jcxvw = Rebex.IO.FileSystem.FileSystemException;
namespace jtxij;

using System;

/// <summary>
/// Failure type for the combined view; every constructor only forwards its arguments to jcxvw.
/// </summary>
internal class HybridProviderException : jcxvw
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
