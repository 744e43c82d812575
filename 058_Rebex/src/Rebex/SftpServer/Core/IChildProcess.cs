/*
 * Contract for a disposable child process, with a nullable exit code, an awaitable exit, and pipe
 * streams for input and output.
 */
using System;
using System.IO.Pipes;
using System.Threading.Tasks;

namespace Rebex.SftpServer.Core;

public interface IChildProcess : IDisposable
{
    ExitCode? ExitCode { get; }

    Task<ExitCode> WaitForExitAsync();

    PipeStream Input { get; }

    PipeStream Output { get; }
}
