/*
 * Per-user login history store: get one history, get all of them, or update one through a function
 * that maps the old history to a new one and returns it.
 */
using System;
using System.Collections.Generic;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.Core;

public interface ILoginHistoryStore
{
    UserLoginHistory Get(string username);

    IReadOnlyCollection<UserLoginHistory> GetAll();

    UserLoginHistory Update(string username, Func<UserLoginHistory, UserLoginHistory> update);
}
