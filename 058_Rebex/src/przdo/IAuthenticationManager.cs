using Rebex.SftpServer.Users;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace przdo;

/// <summary>
/// Definition of a service that provides instances of users.
/// </summary>
public interface IAuthenticationManager {
    /// <summary>
    /// Gets the user with the specified login.
    /// </summary>
    lfjbk this[string username] { get; }

    /// <summary>
    /// Returns <see langword="true"/> when user with the specified login exists; otherwise <see langword="false"/>.
    /// </summary>
    /// <param name="username"></param>
    /// <param name="user"></param>
    /// <returns><see langword="true"/> when user with the specified login exists; otherwise <see langword="false"/>.</returns>
    bool TryGetUser(string username, [NotNullWhen(returnValue: true)] out lfjbk? user);

    /// <inheritdoc cref="TryGetUser"/>
    bool UserExists(string username);

    /// <summary>
    /// Returns the collection of all users
    /// </summary>
    /// <returns>The collection of all users</returns>
    IReadOnlyCollection<lfjbk> GetAllUsers();

    /// <summary>
    /// Returns count of all users.
    /// </summary>
    /// <returns>Count of all users</returns>
    int GetUserCount();
}
