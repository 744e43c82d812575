/*
 * Shell integration flags are distinct powers of two, so they combine bitwise, and None means no
 * flag is set.
 */
namespace Rebex.TerminalEmulation.Internal;

enum ShellIntegrationFlags
{
	None = 0,
	PromptStart = 1,
	CommandStart = 2,
	CommandExecuted = 4,
	CommandFinished = 8,
	WorkingDirectory = 16,
	Properties = 32
}
