using FileSystemException = Rebex.IO.FileSystem.FileSystemException;
using System;

namespace blqzs {
/// <summary>
/// A distinct type lets handlers catch this failure apart from sibling FileSystemException errors.
/// </summary>
public class jrrng : FileSystemException
{
    public jrrng()
        : base()
    {
    }

    public jrrng(string message) : base(message)
    {
    }

    public jrrng(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}
}
