/*
 * Shell kinds for a session; None is the zero default, ahead of Legacy and Terminal.
 */
namespace Rebex.SftpServer.Terminal;

public enum ShellType
{
    None = 0,
    Legacy = 1,
    Terminal = 2,
}
