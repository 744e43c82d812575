/*
 * Ways to send a break: a Telnet command or code, an SSH command, or a control key.
 */
namespace Rebex.TerminalEmulation;

public enum BreakSequence
{
    Default,
    TelnetBreakCommand,
    TelnetBreakCode,
    SshBreakCommand,
    ControlC,
    ControlX,
    ControlZ
}
