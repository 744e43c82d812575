using System;

namespace grcdc;

/// <summary>
/// Represents errors, which indicates that VFS entries assertion is failed.
/// </summary>
internal class VfsAssertionException : fzvds
{
    /// <summary>
    /// This is the parameterless constructor that standard exception patterns expect.
    /// </summary>
    public VfsAssertionException()
    {
    }

    /// <inheritdoc />
    public VfsAssertionException(string message) : base(message)
    {
    }

    /// <inheritdoc />
    public VfsAssertionException(string message, Exception inner) : base(message, inner)
    {
    }
}
