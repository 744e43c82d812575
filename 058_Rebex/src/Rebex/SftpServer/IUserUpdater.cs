using System;

namespace Rebex.SftpServer
{
    /// <summary>
    /// Updates one user through a caller function, under flags such as CreateIfMissing and
    /// SaveChanges.
    /// </summary>
    public interface IUserUpdater
    {
        UserUpdateResult Update(string username, Func<SftpUser, UserUpdate> update, UserUpdateOptions options);
    }
}
