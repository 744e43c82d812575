using Rebex.SftpServer.Users;

namespace Rebex.SftpServer
{
	/// <summary>
	/// Defines extension methods for the <see cref="PasswordAuthMode"/>.
	/// </summary>
	public static class PasswordAuthModeExtensions
	{
		/// <summary>
		/// Returns a flag indicating if this enum refers to a Windows auth.
		/// </summary>
		/// <param name="value">Value passed to this method.</param>
		/// <returns>True if this value is WindowsInteractive or WindowsNetwork.</returns>
		public static bool IsWindowsAuth(this PasswordAuthMode value)
			=> value == PasswordAuthMode.WindowsInteractive || value == PasswordAuthMode.WindowsNetwork;
	}
}
