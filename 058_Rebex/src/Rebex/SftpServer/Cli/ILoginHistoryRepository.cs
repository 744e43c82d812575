/*
 * Login history per username; Update maps the current history through a function and returns a
 * history.
 */
using System;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.Cli;

public interface ILoginHistoryRepository
{
	UserLoginHistory Get(string username);

	UserLoginHistory Update(string username, Func<UserLoginHistory, UserLoginHistory> update);
}
