using System;
using System.IO.Pipes;
using System.Threading;
using System.Threading.Tasks;

namespace Rebex.SftpServer.Pipes;

/// <summary>
/// A child process attached to a pseudo console, with pipes for its input and output.
/// </summary>
public sealed class PseudoConsoleProcess : ITerminalProcess, IResizableTerminal, IDisposable
{
    /// <summary>
    /// Each pipe buffer is 512 KiB, i.e. 524288 bytes.
    /// </summary>
    private const int PipeBufferSize = 512 * 1024;

    private readonly PseudoConsole console;
    private int _disposed;
    private readonly ProcessRunner process;
    private readonly PipeStream PipeClient_In;
    private readonly PipeStream PipeClient_Out;

    private PseudoConsoleProcess(PseudoConsole console, ProcessRunner process, PipeStream stdin, PipeStream stdout)
    {
        this.console = console;
        this.process = process;
        this.PipeClient_In = stdin;
        this.PipeClient_Out = stdout;
    }

    /// <summary>
    /// Gets the exit status of the process, or <c>null</c> while it is still running.
    /// </summary>
    public Nullable<ProcessExitStatus> ExitStatus => this.process.ExitStatus;

    /// <summary>
    /// Gets the stream that writes to the input of the pseudo console.
    /// </summary>
    public PipeStream PipeWriter => this.PipeClient_In;

    /// <summary>
    /// Gets the stream that reads the output of the pseudo console.
    /// </summary>
    public PipeStream PipeReader => this.PipeClient_Out;

    /// <summary>
    /// Launches a child process attached to a new pseudo console.
    /// </summary>
    public static PseudoConsoleProcess Launch(PseudoConsoleOptions options)
    {
        if (options is null)
            throw new ArgumentNullException(nameof(options));
        if (options.ApplicationName is null)
            throw new ArgumentNullException(nameof(options.ApplicationName));
        if (options.Arguments is null)
            throw new ArgumentNullException(nameof(options.Arguments));
        // Custom environment variables are refused outright rather than silently ignored.
        if (options.Environment is not null)
            throw new NotSupportedException("Custom environment variables are not supported.");

        // The child reads stdinRead and writes stdoutWrite through the pseudo console; this side
        // keeps the opposite ends.
        PipeUtils.CreatePipe(out var stdoutReadHandle, out var stdoutWriteHandle, PipeBufferSize);
        PipeUtils.CreatePipe(out var stdinReadHandle, out var stdinWriteHandle, PipeBufferSize);

        var stdin = new AnonymousPipeClientStream(PipeDirection.Out, stdinWriteHandle);
        var stdout = new AnonymousPipeClientStream(PipeDirection.In, stdoutReadHandle);

        var console = new PseudoConsole(options.Columns, options.Rows, stdinReadHandle, stdoutWriteHandle);
        var launchInfo = new ProcessLaunchInfo
        {
            ApplicationName = options.ApplicationName,
            CommandLine = options.CommandLine,
            PseudoConsoleHandle = console.Handle,
            Exited = exitStatus =>
            {
                // Closing the pseudo console when the process exits ends output, so readers of
                // PipeReader reach end of stream.
                console.Dispose();
                options.Exited?.Invoke(exitStatus);
            },
            WorkingDirectory = options.WorkingDirectory
        };
        var process = ProcessRunner.Start(launchInfo, true, null);
        return new PseudoConsoleProcess(console, process, stdin, stdout);
    }

    /// <summary>
    /// Waits for the process to exit and closes the pseudo console.
    /// </summary>
    public async Task<ProcessExitStatus> WaitForExitAsync()
    {
        var exitStatus = await process.WaitForExitAsync().ConfigureAwait(false);
        // The console may already be closed by the exit callback; this relies on its Dispose
        // tolerating repeated calls.
        console.Dispose();
        return exitStatus;
    }

    /// <summary>
    /// Changes the size of the pseudo console.
    /// </summary>
    public void Resize(short columns, short rows) => console.Resize(columns, rows);

    /// <summary>
    /// The interlocked flag makes disposal run once even when called concurrently or repeatedly.
    /// </summary>
    public void Dispose()
    {
        if (Interlocked.Exchange(ref _disposed, 1) == 0)
        {
            // A still-running child is killed so disposal never leaves an orphaned process; the
            // pipe streams are not closed here.
            if (!process.ExitStatus.HasValue)
                process.Kill();
            process.Dispose();
            console.Dispose();
        }
    }
}
