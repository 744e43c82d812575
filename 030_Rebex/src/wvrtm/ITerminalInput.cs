/*
 * Turns key presses and plain text into strings, under terminal options that can be changed.
 */
namespace wvrtm {
    using System;
    using Rebex.TerminalEmulation;
    using ConsoleKeyInfo = Rebex.TerminalEmulation.ConsoleKeyInfo;

    internal interface ITerminalInput {
        TerminalOptions Options {
            get;
            set;
        }

        string TranslateKey(
            ConsoleKeyInfo input
        );

        string PrepareText(
            string text
        );
    }
}
