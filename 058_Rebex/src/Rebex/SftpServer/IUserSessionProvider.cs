/*
 * Opens a session by user name, and a callback builds the session context from the user.
 */
using System;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer
{
	public interface IUserSessionProvider
	{
		UserSession Open(string userName, Func<SftpUser, SessionContext> createContext, UserLookupOptions options);
	}
}
