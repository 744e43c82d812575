/*
 * Encodes key presses or text as strings, governed by settable terminal options.
 */
using System;

using System.Windows.Forms;

namespace Rebex.TerminalEmulation
{
    internal interface ITerminalInputEncoder
    {
        string Encode(ConsoleKeyInfo key);

        string Encode(string text);
        TerminalOptions Options { get; set; }


    }
}
