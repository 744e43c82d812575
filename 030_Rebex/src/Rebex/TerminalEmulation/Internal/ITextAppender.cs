/*
 * Declares an enable flag and an append call that takes separate text and attribute builders.
 */
using System.Text;

namespace Rebex.TerminalEmulation.Internal;

interface ITextAppender
{
	bool IsEnabled { get; }
	void Append(StringBuilder text, StringBuilder attributes);
}
