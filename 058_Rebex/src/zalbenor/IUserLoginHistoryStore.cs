/*
 * Stores per-user login history, updated through a function that maps the old entry to the new
 * one.
 */
using System;
using Rebex.SftpServer.Users;

namespace zalbenor;

public interface IUserLoginHistoryStore
{
    UserLoginHistory Get(string username);
    UserLoginHistory Update(string username, Func<UserLoginHistory, UserLoginHistory> update);
}
