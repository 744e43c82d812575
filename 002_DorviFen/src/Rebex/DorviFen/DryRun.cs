/*
 * Declares the contracts for dry-run printing, address filtering, command creation and error
 * display.
 */
using System.Net;
using Rebex.SftpServer.ConsoleApp.Cli;

namespace Rebex.DorviFen;

public interface IDryRunCommandHandler
{
    void PrintCommand(SftpServerCommand command);
    void PrintBeginChanges(CustomizationConfiguration config, ChangeSummary changes);
}

/// <summary>
/// Returns true for each address the filter accepts.
/// </summary>
public delegate bool IPAddressFilter(IPAddress ipAddress);

public interface IAsyncCommandFactory
{
    /// <summary>
    /// The context may be null.
    /// </summary>
    IAsyncCommand Create(ServerUser user, CommandContext? context);
}

public interface IAsyncCommand
{
    /// <summary>
    /// The result may be null.
    /// </summary>
    CommandResult? Execute();
}

public interface IErrorUI
{
    bool ShowError(string caption);
    bool ShowRecoverableError(string caption);
}
