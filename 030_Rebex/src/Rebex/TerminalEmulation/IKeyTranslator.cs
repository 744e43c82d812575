/*
 * Declares conversion of console key presses or plain text into strings, under terminal options.
 */
using System;

namespace Rebex.TerminalEmulation
{
	internal interface IKeyTranslator
	{
		TerminalOptions Options { get; set; }

		string Translate(ConsoleKeyInfo key);

		string Translate(string text);
	}
}
