/*
 * Contract exposing terminal options, an enabled flag, a name and sending of one character at a
 * time.
 */
using Rebex.TerminalEmulation;

namespace TerminalInternals;

internal interface IEmulatorSettings
{
    TerminalOptions Options { get; set; }
    bool IsEnabled { get; }
    string Name { get; }
    void SendChar(char ch);
}
