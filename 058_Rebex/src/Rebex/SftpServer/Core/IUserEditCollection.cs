using JetBrains.Annotations;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.Core
{
    /// <summary>
    /// Represents a collection of <see cref="Rebex.SftpServer.Users.User"/> that can be modified. 
    /// </summary>
    [PublicAPI]
    public interface IUserEditCollection : IUserCollection
    {
        /// <summary>
        /// Creates a new user.
        /// </summary>
        /// <param name="user">User to create.</param>
        void Create(global::Rebex.SftpServer.Users.User user);

        /// <summary>
        /// Deletes the user with specified username.
        /// </summary>
        /// <param name="username">User to delete.</param>
        /// <returns>Whether or not the user was successfully deleted. When <c>false</c>, user does not exists or is already deleted.</returns>
        bool Delete(string username);

        /// <summary>
        /// Updates existing user.
        /// </summary>
        /// <param name="user">User to update.</param>
        void Update(global::Rebex.SftpServer.Users.User user);
    }
}
