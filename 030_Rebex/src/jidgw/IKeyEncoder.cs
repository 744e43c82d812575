/*
 * Turns console keys and text into strings, under settable terminal options.
 */
using System;

namespace jidgw
{
    internal interface IKeyEncoder
    {
        Rebex.TerminalEmulation.TerminalOptions Options { get; set; }
        string EncodeKey(System.ConsoleKeyInfo key);
        string EncodeText(string text);
    }
}
