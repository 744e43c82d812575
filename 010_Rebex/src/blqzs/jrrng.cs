using yefgf = Rebex.IO.FileSystem.FileSystemException;
using System;

namespace blqzs {
/// <summary>
/// A distinct type lets handlers catch this failure apart from sibling yefgf errors.
/// </summary>
public class jrrng : yefgf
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
