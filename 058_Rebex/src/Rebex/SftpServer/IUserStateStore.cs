/*
 * Stores state per user: find, remove, and add-or-update through a function that receives the
 * current state or null.
 */
using System;

namespace Rebex.SftpServer
{
	public interface IUserStateStore
	{
		UserState? Find(string userName);

		UserState AddOrUpdate(string userName, Func<UserState?, UserState> update);

		void Remove(string userName);
	}
}
