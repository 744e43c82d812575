using JetBrains.Annotations;
using System.Collections.Generic;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.Core
{
    /// <summary>
    /// Represents a lookup of <see cref="Rebex.SftpServer.Users.User"/>. 
    /// </summary>
    [PublicAPI]
    public interface IUserCollection
    {
        /// <summary>
        /// Gets <see cref="User"/> using its <paramref name="username"/>.
        /// </summary>
        /// <param name="username">Username of the user.</param>
        /// <returns>Instance of the <see cref="User"/>.</returns>
        global::Rebex.SftpServer.Users.User this[string username] { get; }

        /// <summary>
        /// Gets collection of non-deleted users.
        /// </summary>
        /// <returns>Collection of non-deleted users.</returns>
        global::System.Collections.Generic.IReadOnlyCollection<global::Rebex.SftpServer.Users.User> GetUsers();

        /// <summary>
        /// Gets the amount of non-deleted users.
        /// </summary>
        /// <returns>Amount of non-deleted users.</returns>
        int GetCount();

        /// <summary>
        /// Tries to retrieve non-deleted user by its username.
        /// </summary>
        /// <param name="username">Username of the user.</param>
        /// <param name="user">Retrieved user. <c>null</c> when user does not exist.</param>
        /// <returns>If the user was retrieved successfully.</returns>
        bool TryGetUser(string username, out global::Rebex.SftpServer.Users.User user);

        /// <summary>
        /// Gets value indicating whether collection contains non-deleted user.
        /// </summary>
        /// <param name="username">Username of the user.</param>
        /// <returns>Whether or not the user exists and is not deleted.</returns>
        bool Contains(string username);
    }
}
