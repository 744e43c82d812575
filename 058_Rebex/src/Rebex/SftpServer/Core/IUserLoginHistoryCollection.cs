using System.Collections.Generic;
using JetBrains.Annotations;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.Core
{
    /// <summary>
    /// Represents a collection of <see cref="Rebex.SftpServer.Users.UserLoginHistory"/>. 
    /// </summary>
    [PublicAPI]
    public interface IUserLoginHistoryCollection
    {
        /// <summary>
        /// Gets specific login history.
        /// </summary>
        /// <param name="username">Username.</param>
        /// <returns><see cref="Rebex.SftpServer.Users.UserLoginHistory"/> or <c>null</c> when not exists.</returns>
        global::Rebex.SftpServer.Users.UserLoginHistory Get(string username);

        /// <summary>
        /// Gets collection of histories.
        /// </summary>
        /// <returns>Collection of <see cref="Rebex.SftpServer.Users.UserLoginHistory"/>.</returns>
        global::System.Collections.Generic.IReadOnlyCollection<global::Rebex.SftpServer.Users.UserLoginHistory> GetAll();

        /// <summary>
        /// Updates existing or creates a new login history.
        /// </summary>
        /// <param name="username">Username.</param>
        /// <param name="updateFactory">Optional factory of representing updated history. When null, history is created.</param>
        /// <returns>Created or updated history.</returns>
        global::Rebex.SftpServer.Users.UserLoginHistory AddOrUpdate(string username, global::System.Func<global::Rebex.SftpServer.Users.UserLoginHistory, global::Rebex.SftpServer.Users.UserLoginHistory> updateFactory);
    }
}
