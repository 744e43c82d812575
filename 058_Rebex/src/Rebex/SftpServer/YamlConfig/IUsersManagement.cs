using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.YamlConfig
{
	/// <summary>
	/// Read access to a repository of users.
	/// </summary>
	public interface IUsersManagement
	{
		/// <summary>
		/// TryGetUser is the lookup that reports a missing user by returning false instead of a
		/// value.
		/// </summary>
		SftpUser this[string username] { get; }

		IReadOnlyCollection<SftpUser> GetUsers();

		int GetUserCount();

		bool TryGetUser(string userName, [NotNullWhen(true)] out SftpUser? user);

		bool ContainsUser(string userName);
	}
}
