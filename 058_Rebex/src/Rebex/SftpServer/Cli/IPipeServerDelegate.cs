/*
 * Pipe server contract exposing both pipe directions, a start wait that yields an exit code, an
 * optional exit code and console-mode exit notifications.
 */
using System;
using System.Threading.Tasks;
using System.IO.Pipes;

namespace Rebex.SftpServer.Cli;

public interface IPipeServerDelegate : IDisposable
{
	ExitCode? ExitCode { get; }

	IObservable<ExitCode> ConsoleModeExit { get; }

	Task<ExitCode> WaitForStart();

	PipeStream ClientToServer { get; }

	PipeStream ServerToClient { get; }
}
