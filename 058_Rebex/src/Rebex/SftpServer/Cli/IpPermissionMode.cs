/*
 * IP permission modes: allow every address, only listed ones, or custom.
 */
namespace Rebex.SftpServer.Cli;

public enum IpPermissionMode
{
	AllowAll = 0,
	AllowListed = 1,
	Custom = 2,
}
