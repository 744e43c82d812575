/*
 * Gives this failure its own FileSystemException subtype, so handlers can catch it apart from its
 * siblings.
 */
using FileSystemException = Rebex.IO.FileSystem.FileSystemException;
using System;

namespace blqzs {
public class meikm : FileSystemException
{
    public meikm()
        : base()
    {
    }

    public meikm(string message) : base(message)
    {
    }

    /// <summary>
    /// Carries the underlying cause along.
    /// </summary>
    public meikm(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}
}
