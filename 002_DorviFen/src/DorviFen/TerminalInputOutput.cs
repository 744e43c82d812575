/*
 * Implements IJob with empty handlers, so commands keep their original handlers and closing a
 * connection does nothing.
 */
namespace DorviFen;

/// <summary>
/// Job that leaves SSH commands and connections unchanged
/// </summary>
public sealed class TerminalInputOutput : IJob
{
    public void OnConnectionClosed(IConnectionInfo connectionInfo)
    {
    }

    public void OnCommandProcess(ConsoleCommand command, CommandSession session)
    {
    }
}
