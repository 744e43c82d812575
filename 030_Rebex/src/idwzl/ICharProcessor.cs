/*
 * Contract fed one char at a time, exposing its options, the accumulated Text and IsActive.
 */
namespace idwzl
{
	internal interface ICharProcessor
	{
		bool IsActive { get; }
		Rebex.TerminalEmulation.TerminalOptions Options { get; set; }

		string Text { get; }

		void ProcessChar(char chr);
	}
}
