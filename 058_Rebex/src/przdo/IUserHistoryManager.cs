using Rebex.SftpServer.Users;
using System;

namespace przdo;

/// <summary>
/// General definition of a manager of users' login history.
/// </summary>
public interface IUserHistoryManager {
    /// <summary>
    /// Gets user's login history.
    /// </summary>
    UserLoginHistory GetLoginHistory(string username);

    /// <summary>
    /// The factory gets the current history and returns the value to store, which is also returned.
    /// </summary>
    UserLoginHistory UpdateLoginHistory(string username, Func<UserLoginHistory, UserLoginHistory> updateValueFactory);
}
