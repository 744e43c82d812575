/*
 * Declares a contract that turns console key presses or plain text into encoded strings, with its
 * behaviour set through TerminalOptions.
 */
using System;
namespace Rebex.TerminalEmulation
{
    internal interface ITerminalKeyEncoder
    {
        TerminalOptions Options { get; set; }
        string Encode(ConsoleKeyInfo key);
        string Encode(string text);
    }
}
