/*
 * A child process reached through input and output pipe streams, exposing its exit code once known
 * and an exit notification.
 */
using System;
using System.Threading.Tasks;
using System.IO.Pipes;

namespace zalbenor;

public interface IPipeProcess : IDisposable
{
    ExitCode? Result { get; }
    IObservable<ExitCode> Exited { get; }
    Task<ExitCode> WaitForExitAsync();
    PipeStream Input { get; }
    PipeStream Output { get; }
}
