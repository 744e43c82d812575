/*
 * Contract for creating a ShellChannel from terminal options and a size in columns and rows.
 */
namespace Rebex.TerminalEmulation;

public interface IShellChannelFactory
{
	ShellChannel CreateShellChannel(TerminalOptions options, int columns, int rows);
}
