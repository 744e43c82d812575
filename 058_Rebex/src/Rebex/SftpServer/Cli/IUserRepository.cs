/*
 * User records per username that can be fetched, updated through a function, or deleted.
 */
using System;

namespace Rebex.SftpServer.Cli;

public interface IUserRepository
{
	UserRecord Get(string username);

	UserRecord Update(string username, Func<UserRecord, UserRecord> update);

	void Delete(string username);
}
