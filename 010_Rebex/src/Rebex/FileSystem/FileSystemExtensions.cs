using System;

namespace Rebex.FileSystem;

/// <summary>
/// Provides additional methods for the file system.
/// </summary>
public static class FileSystemExtensions
{
    /// <summary>
    /// Gets the topmost file system in the chain.
    /// </summary>
    public static IFileSystem TopmostFileSystem(this IFileSystemReference fileSystemReference)
    {
        if (fileSystemReference == null)
        {
            throw new ArgumentNullException(nameof(fileSystemReference));
        }
        // The cast throws InvalidCastException when the reference does not also implement
        // IFileSystemChain.
        return ((IFileSystemChain) fileSystemReference).GetTopmost<IFileSystem>();
    }
}
