/*
 * Win32 error codes used here; 5 is the access-denied code.
 */
namespace Rebex.SftpServer.Cli;

public enum Win32Error
{
	AccessDenied = 5,
}
