/*
 * Per-user login history: reads one record or all of them, and Update replaces a user's record
 * with the result of a caller-supplied function, returning a record.
 */
using System;
using System.Collections.Generic;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer
{
    public interface IUserLoginHistoryStore
    {
        UserLoginHistory Get(string username);

        IReadOnlyCollection<UserLoginHistory> GetAll();

        UserLoginHistory Update(string username, Func<UserLoginHistory, UserLoginHistory> update);
    }
}
