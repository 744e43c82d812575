/*
 * Declares console hooks for attaching a ServiceControl and exiting a tool.
 */
using Serilog;
using Serilog.Events;

namespace DorviFen.Cli
{
	public interface IConsoleEnvironment
	{
		void Attach(ServiceControl serviceControl);

		void Exit(Tool tool, ExitCode exitCode);
	}
}
