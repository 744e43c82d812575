using Rebex.IO.FileSystem;
using System;

namespace bbxbl;

/// <summary>
/// Represents error that occurred within a hybrid file system (combination of custom and native file systems).
/// </summary>
internal class HybridFileSystemException : FileSystemException {

    public HybridFileSystemException() {
    }

    public HybridFileSystemException(string message) : base(message) {
    }

    /// <summary>
    /// Keeps the underlying failure as the inner exception so its details and stack trace stay
    /// available.
    /// </summary>
    public HybridFileSystemException(string message, Exception inner) : base(message, inner) {
    }
}
