/*
 * Declares a FileSystemException subtype whose constructors only pass their arguments on to the
 * base class.
 */
using FileSystemException = Rebex.IO.FileSystem.FileSystemException;
using System;

namespace blqzs {
public class ilaeb : FileSystemException
{
    public ilaeb()
        : base()
    {
    }

    public ilaeb(string message) : base(message)
    {
    }

    /// <summary>
    /// Use when wrapping a lower-level cause.
    /// </summary>
    public ilaeb(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}
}
