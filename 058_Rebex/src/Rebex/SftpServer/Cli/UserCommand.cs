/*
 * User management commands, with None as the zero default.
 */
namespace Rebex.SftpServer.Cli;

public enum UserCommand
{
	None = 0,
	Add = 1,
	Remove = 2,
	Update = 3,
	List = 4,
	Show = 5,
	Password = 6,
}
