using System;
using JetBrains.Annotations;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.Core
{
    /// <summary>
    /// Represents the high-level lock of users file.
    /// </summary>
    [PublicAPI]
    public interface IUserFileAccess
    {
        /// <summary>
        /// Uses exclusive lock, even when flags specify read-only access, additionally, using this method to execute code that reads the user file and then performs changes based on the content will result to read, modify, write, leading to no concurrent updates lost.
        /// </summary>
        /// <param name="backupPostfix">Must be set when flag <see cref="UserFileAccessFlags.Backup"/> is used, added as prefix to backup file name.</param>
        /// <param name="readWriteAction">Required to do any changes to the user file.</param>
        /// <param name="flags">Flags to use when accessing the user file.</param>
        /// <returns>Whether the file was updated.</returns>
        ogxxo Access(string backupPostfix, global::System.Func<global::Rebex.SftpServer.Users.User, gjczh> readWriteAction, UserFileAccessFlags flags);
    }

    /// <summary>
    /// Flags to use while accessing user file.
    /// </summary>
    [PublicAPI]
    [Flags]
    public enum UserFileAccessFlags
    {
        /// <summary>
        /// Just read.
        /// </summary>
        Read = 0,

        /// <summary>
        /// Will read and write the file without creating backup.
        /// </summary>
        ReadWrite = 1,

        /// <summary>
        /// Will create backup one time every day.
        /// </summary>
        Backup = 1 << 1
    }
}
