/*
 * Turns console keystrokes or plain text into strings, with terminal options readable and settable
 * on the same object.
 */
using Rebex.TerminalEmulation;
using System;

namespace Rebex.TerminalEmulation.Internal
{
    internal interface IInputTranslator
    {
        TerminalOptions Options { get; set; }
        string TranslateKey(ConsoleKeyInfo key);
        string TranslateText(string text);
    }
}
