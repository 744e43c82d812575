/*
 * Whether the server runs as a service or in console mode.
 */
namespace Rebex.SftpServer.Cli;

public enum ServiceMode
{
	Service = 0,
	Console = 1,
}
