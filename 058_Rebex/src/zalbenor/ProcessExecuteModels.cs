/*
 * Parameters for launching a command line, optionally under another user's handle, in a chosen
 * directory with a start strategy. The console subtype adds pseudoconsole size and terminal type.
 */
using Rebex.SftpServer.Processes;

namespace zalbenor;

public class ProcessExecuteCommand
{
    public required string CommandLine { get; init; }

    public string? WorkingDirectory { get; init; }

    public ProcessLaunchArgs? ProcessLaunchArgs { get; init; }

    public ProcessStartStrategy ProcessStartStrategy { get; init; }
}

/// <summary>
/// Start process in Windows Console Pseudoconsole (ConPty)
/// </summary>
public class ProcessExecuteConsoleRedirect : ProcessExecuteCommand
{
    public short PseudoConsoleCols { get; init; } = 80;

    public short PseudoConsoleRows { get; init; } = 25;

    public string? TerminalType { get; init; }
}
