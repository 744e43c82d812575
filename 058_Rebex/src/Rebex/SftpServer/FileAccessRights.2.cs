using System;

namespace Rebex.SftpServer
{
    /// <summary>
    /// Bit flags that combine, for example Read | Write = 3, while None = 0 grants nothing.
    /// </summary>
    [Flags]
    public enum FileAccessRights
    {
        None = 0,
        Read = 1,
        Write = 2,
        Delete = 4,
    }
}
