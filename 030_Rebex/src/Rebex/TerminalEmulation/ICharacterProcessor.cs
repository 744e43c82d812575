/*
 * Declares a processor that takes characters one at a time and exposes pending text.
 */
namespace Rebex.TerminalEmulation
{
	internal interface ICharacterProcessor
	{
		TerminalOptions Options { get; set; }

		bool HasPendingText { get; }

		string PendingText { get; }

		void ProcessChar(char character);
	}
}
