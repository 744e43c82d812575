/*
 * Shows an error caption, plain or recoverable, returning a boolean.
 */
namespace Rebex.SftpServer.Cli;

public interface INativeStatus
{
	bool ShowError(string caption);

	bool ShowRecoverableError(string caption);
}
