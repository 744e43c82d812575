using System;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics;
using System.IO.Pipes;

namespace Rebex.SftpServer;

/// <summary>
///     Represents a local console process.
/// </summary>
public sealed class ConsoleProcess : IConsoleProcess, IResizableTerminal, IDisposable
{
    private readonly PseudoConsole pseudoConsole;
    private readonly NativeProcess process;
    private int disposed;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly PipeStream input;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly PipeStream output;

    private ConsoleProcess(PseudoConsole pseudoConsole, NativeProcess process,
        PipeStream writeStream, PipeStream readStream)
    {
        this.pseudoConsole = pseudoConsole;
        this.process = process;
        input = writeStream;
        output = readStream;
    }

    /// <summary>
    ///     Termination data of the process or <c>null</c> if the process is still running.
    /// </summary>
    public ProcessExitInfo? ExitInfo => process.ExitInfo;

    /// <summary>
    ///     Notifies about the termination of the process.
    /// </summary>
    public IObservable<ProcessExitInfo> Exited => process.Exited;

    /// <summary>
    ///     Gets a stream which can be used to stream data to the console input (like typing).
    /// </summary>
    public PipeStream Input => input;

    /// <summary>
    ///     Gets a stream which outputs data written to the console output.
    /// </summary>
    public PipeStream Output => output;

    /// <summary>
    ///     Starts a new console process.
    /// </summary>
    /// <param name="parameters">Creation parameters of the process. This object is not validated in any way.</param>
    /// <returns>The new console process object.</returns>
    public static ConsoleProcess Start(ConsoleProcessParameters parameters)
    {
        if (parameters == null) throw new ArgumentNullException(nameof(parameters));

        // Pseudo Console Support requires Windows 10, build 1809 or newer.

        // Parameters validation
        if (parameters.Command == null) throw new ArgumentNullException(nameof(parameters.Command));
        if (parameters.TerminalName == null) throw new ArgumentNullException(nameof(parameters.TerminalName));
        // Running under another identity is rejected because this process always starts as the
        // current user.
        if (parameters.Impersonation != null) throw new NotSupportedException("Impersonation is not supported for local ConPTY process.");

        // Create communication channel

        PipeFactory.CreatePipe(out var outputReadSide, out var outputWriteSide, 512 * 1024);
        // Each direction gets its own pipe with a 512 KiB buffer; the pseudo console takes the
        // input read side and the output write side, and this class keeps the other two ends.
        PipeFactory.CreatePipe(out var inputReadSide, out var inputWriteSide, 512 * 1024);

        var pseudoConsole = new PseudoConsole(parameters.Columns, parameters.Rows,
            inputReadSide, outputWriteSide);

        var startInfo = new ProcessStartParameters(parameters.Command)
        {
            WorkingDirectory = parameters.WorkingDirectory,
            PseudoConsoleHandle = pseudoConsole.Handle,
            Arguments = parameters.Arguments
        };
        var process = NativeProcess.Start(startInfo, true, null);
        // The pseudo console is closed as soon as the process exits, so the output pipe ends even
        // if nobody waits on the process.
        process.Exited.Subscribe(_ =>
        {
            pseudoConsole.Dispose();
        });

        var consoleProcess = new ConsoleProcess(pseudoConsole, process,
            new AnonymousPipeClientStream(PipeDirection.Out, inputWriteSide),
            new AnonymousPipeClientStream(PipeDirection.In, outputReadSide));

        return consoleProcess;
    }

    /// <summary>
    ///     Wait for the process to exit and returns termination info.
    /// </summary>
    public async Task<ProcessExitInfo> WaitForExitAsync()
    {
        var termination = await process.WaitForExitAsync().ConfigureAwait(false);
        // This and the exit handler can both dispose the pseudo console, so its Dispose must
        // tolerate being called more than once.
        pseudoConsole.Dispose();

        return termination;
    }

    /// <summary>
    ///     Changes the size of the virtual pseudo console to match new size.
    /// </summary>
    /// <param name="columns">New number of terminal columns.</param>
    /// <param name="rows">New number of terminal rows.</param>
    public void Resize(short columns, short rows) => pseudoConsole.Resize(columns, rows);

    /// <inheritdoc />
    /// <remarks>
    ///     This method kills the process if it still exists, even in case of graceful dispose.
    /// </remarks>
    public void Dispose()
    {
        // Only the first call to Dispose goes further, even when calls come from several threads
        // at once.
        if (Interlocked.Exchange(ref disposed, 1) != 0) return;

        // A process still running is killed before its handle is released, so it never keeps
        // running detached from the server.
        if (process.ExitInfo == null) process.Kill();
        process.Dispose();
        pseudoConsole.Dispose();
    }
}
