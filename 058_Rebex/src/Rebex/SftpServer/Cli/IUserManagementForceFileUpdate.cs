using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.Cli;

/// <summary>
/// Allows to add, delete and update user accounts.
/// </summary>
public interface IUserManagementForceFileUpdate : IUserManagement
{
	/// <summary>
	/// Add and AddOrUpdate differ on duplicates; TryRemove reports absence by returning false.
	/// </summary>
	void Add(UserAccount user);

	bool TryRemove(string username);

	void AddOrUpdate(UserAccount user);
}
