/*
 * Decides whether a given user, with optional client information, is allowed.
 */
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer
{
	public interface IAccessPolicy
	{
		bool IsAllowed(SftpUser user, ClientInfo? client);
	}
}
