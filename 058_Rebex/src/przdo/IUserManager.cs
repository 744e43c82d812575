using Rebex.SftpServer.Users;

namespace przdo;

/// <summary>
/// General definition of a manager of users.
/// </summary>
public interface IUserManager : IAuthenticationManager {
    /// <summary>
    /// Adds a user.
    /// </summary>
    /// <param name="user"></param>
    void AddUser(lfjbk user);

    /// <summary>
    /// Returns true if successfully removed, otherwise false.
    /// </summary>
    bool RemoveUser(string username);

    /// <summary>
    /// Edits the properties of the specified <paramref name="user"/>.
    /// </summary>
    void UpdateUser(lfjbk user);
}
