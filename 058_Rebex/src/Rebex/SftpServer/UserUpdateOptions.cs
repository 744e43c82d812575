using System;

namespace Rebex.SftpServer
{
    /// <summary>
    /// Bit flags for user updates, which combine, for example CreateIfMissing | SaveChanges = 3;
    /// None = 0 sets neither.
    /// </summary>
    [Flags]
    public enum UserUpdateOptions
    {
        None = 0,
        CreateIfMissing = 1,
        SaveChanges = 2,
    }
}
