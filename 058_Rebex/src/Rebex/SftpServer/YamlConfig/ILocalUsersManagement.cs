using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.YamlConfig
{
	/// <summary>
	/// Access to local repository for users, built from *.yaml file.
	/// </summary>
	public interface ILocalUsersManagement:IUsersManagement
	{
		/// <summary>
		/// Add/replace user to the repository.
		/// </summary>
		void RegisterUser(SftpUser newUser);

		/// <summary>
		/// Remove user from the repository.
		/// </summary>
		bool DeregisterUser(string userName);

		/// <summary>
		/// Update user in the repository.
		/// </summary>
		void UpdateUser(SftpUser user);
	}
}
