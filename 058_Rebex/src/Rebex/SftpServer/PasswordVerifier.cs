/*
 * A callback that returns whether a password is accepted for a user.
 */
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer
{
	public delegate bool PasswordVerifier(SftpUser user, string password);
}
