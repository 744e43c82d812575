using yefgf = Rebex.IO.FileSystem.FileSystemException;
using System;

namespace blqzs {
/// <summary>
/// Sibling of the other yefgf errors; catch by this type to handle it alone.
/// </summary>
public class xrxaz : yefgf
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
