using System.Collections.Generic;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.YamlConfig
{
	/// <summary>
	/// User managment database abstraction.
	/// </summary>
	public interface IUserDatabase
	{
		/// <summary>
		/// Get last login history for given user.
		/// </summary>
		UserLoginHistory GetLastLoginHistoryForUser(string username);

		/// <summary>
		/// Update login history of given user by the provided function.
		/// </summary>
		UserLoginHistory TryUpdateBlockStatusForUser(string username, System.Func<UserLoginHistory, UserLoginHistory> execute);

		/// <summary>
		/// Return complete list of user activities.
		/// </summary>
		IReadOnlyCollection<UserLoginHistory> GetUserActivity();
	}
}
