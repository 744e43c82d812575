using Rebex.SftpServer.Users;

namespace Rebex.SftpServer;

/// <summary>
/// Static class containing extensions methods used by SftpServerAPI project and also used by Custom Auth.
/// </summary>
public static class PublicExtensions
{
	/// <summary>
	/// Determines whether the password authentication mode uses Windows accounts.
	/// </summary>
	public static bool IsWindowsAuthentication(this PasswordAuthMode mode) =>
		mode == PasswordAuthMode.WindowsInteractive || mode == PasswordAuthMode.WindowsNetwork;
}
