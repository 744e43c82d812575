/*
 * Decides whether an incoming connection request may proceed.
 */
namespace Rebex.SftpServer.Cli;

public interface IConnectionFilter
{
	bool IsAllowed(ConnectionRequest request);
}
