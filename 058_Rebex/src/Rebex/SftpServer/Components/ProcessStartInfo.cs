/*
 * Holds the settings for starting a child process; TerminalProcessStartInfo adds a console size,
 * 80 columns by 25 rows unless set, and a terminal type.
 */
using System;
using Rebex.SftpServer.Processes;

namespace Rebex.SftpServer.Components;

public class ProcessStartInfo
{
    public required string Binary { get; init; }
    public string? Arguments { get; init; }
    public Action<ExitStatus>? Exited { get; init; }
    public WindowsUser? Impersonation { get; init; }
    public ProcessStartStrategy HowToStart { get; init; }
}

public class TerminalProcessStartInfo : ProcessStartInfo
{
    public short Columns { get; init; } = 80;
    public short Rows { get; init; } = 25;
    public string? TerminalType { get; init; }
}
