/*
 * Turns a key press or text into the string to send, according to Options.
 */
using System;

namespace idwzl
{
	internal interface IKeyEncoder
	{
		Rebex.TerminalEmulation.TerminalOptions Options { get; set; }

		string EncodeKey(Rebex.TerminalEmulation.ConsoleKeyInfo key);

		string EncodeText(string text);
	}
}
