/*
 * Launches a native process through WindowsIdentity.StartProcess with its input and output wired
 * to two anonymous pipes, and exposes the parent's ends of those pipes as streams. Start is the
 * only way to build an instance, which then owns the process and both streams until Dispose
 * releases them.
 */
using System;
using System.Threading.Tasks;
using System.IO.Pipes;
using Microsoft.Win32.SafeHandles;

namespace Rebex.SftpServer.Components;

public class PipedProcess : IRunningProcess, IDisposable
{
    private readonly NativeProcess _process;

    private PipedProcess(NativeProcess process, PipeStream stdin, PipeStream stdout)
    {
        _process = process;
        StandardInput = stdin;
        StandardOutput = stdout;
    }

    public ExitStatus? ExitCode => _process.ExitStatus;

    public PipeStream StandardInput { get; }

    public PipeStream StandardOutput { get; }

    /// <summary>
    /// Each pipe is created with 524288 passed as its size, and the caller's impersonation,
    /// arguments, exit callback and start strategy are copied onto the native start settings.
    /// </summary>
    public static PipedProcess Start(ProcessStartInfo startInfo)
    {
        if (startInfo == null) throw new ArgumentNullException(nameof(startInfo));

        // The child writes both standard output and standard error into this pipe's write end, so
        // the two arrive interleaved on StandardOutput.
        AnonymousPipes.Create(out SafePipeHandle stdoutRead, out SafePipeHandle stdoutWrite, 524288);
        AnonymousPipes.Create(out SafePipeHandle stdinRead, out SafePipeHandle stdinWrite, 524288);

        // The parent keeps the write end of the input pipe and the read end of the output pipe,
        // while the opposite ends are handed to the child below.
        var stdin = new AnonymousPipeClientStream(PipeDirection.Out, stdinWrite);
        var stdout = new AnonymousPipeClientStream(PipeDirection.In, stdoutRead);
        var nativeStartInfo = new NativeProcessStartInfo(startInfo.Binary)
        {
            StandardOutput = stdoutWrite,
            StandardError = stdoutWrite,
            StandardInput = stdinRead,
            UserName = startInfo.Impersonation?.UserName,
            Domain = startInfo.Impersonation?.Domain,
            Password = startInfo.Impersonation?.Password,
            Exited = startInfo.Exited,
            HowToStart = startInfo.HowToStart,
            Arguments = startInfo.Arguments,
        };

        var process = WindowsIdentity.StartProcess(nativeStartInfo);
        return new PipedProcess(process, stdin, stdout);
    }

    public void Dispose()
    {
        _process.Dispose();
        StandardInput.Dispose();
        StandardOutput.Dispose();
    }

    public Task<ExitStatus> WaitForExitAsync() => _process.WaitForExitAsync();
}
