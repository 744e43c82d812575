/*
 * States a service can report, with Unknown as the zero default.
 */
namespace Rebex.SftpServer.Cli;

public enum ServiceRunState
{
	Unknown = 0,
	Stopped = 1,
	Running = 2,
	Paused = 3,
}
