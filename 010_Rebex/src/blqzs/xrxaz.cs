using FileSystemException = Rebex.IO.FileSystem.FileSystemException;
using System;

namespace blqzs {
/// <summary>
/// Sibling of the other FileSystemException errors; catch by this type to handle it alone.
/// </summary>
public class xrxaz : FileSystemException
{
    public xrxaz()
        : base()
    {
    }

    public xrxaz(string message) : base(message)
    {
    }

    public xrxaz(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}
}
