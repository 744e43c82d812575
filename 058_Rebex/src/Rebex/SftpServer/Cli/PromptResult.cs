/*
 * Outcome of a prompt: accepted, declined or cancelled.
 */
namespace Rebex.SftpServer.Cli;

public enum PromptResult
{
	Accepted = 0,
	Declined = 1,
	Cancelled = 2,
}
