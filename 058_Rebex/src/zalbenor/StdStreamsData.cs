/*
 * Launches a command with standard input, output and error redirected through two anonymous pipes
 * and exposes the parent's ends as streams. CreateProcessRedirectedToPipes builds both pipes and
 * wraps the parent-side ends. It hands the child-side ends to
 * PinvokeHelpers.CreateProcessInteropWrapper, which closes them after the start attempt, and keeps
 * the resulting process for exit status and waiting.
 */
using System;
using System.IO.Pipes;
using System.Threading.Tasks;
using Microsoft.Win32.SafeHandles;

namespace zalbenor;

/// <summary>
/// This is data that can be used redirecting Stdin, Stdout and Stderr to pipes.
/// </summary>
public class StdStreamsData : IStdStreamsProcess, IDisposable
{
    private readonly WinProcess winProcess;
    /// <summary>
    /// Writing to StdIn feeds the child's standard input; StdOut yields the child's output and
    /// error together.
    /// </summary>
    public PipeStream StdIn { get; }
    public PipeStream StdOut { get; }

    private StdStreamsData(WinProcess winProcess, PipeStream stdIn, PipeStream stdOut)
    {
        this.winProcess = winProcess;
        StdIn = stdIn;
        StdOut = stdOut;
    }

    public ProcessExitCode? ExitCode => winProcess.ExitCode;
    public IObservable<ProcessExitCode> WhenExited => winProcess.WhenExited;

    /// <summary>
    /// <para>Creates process redirected to pipes for passed <see cref="ProcessExecuteCommand"/>.</para>
    /// </summary>
    public static StdStreamsData CreateProcessRedirectedToPipes(ProcessExecuteCommand pls)
    {
        if (pls == null) throw new ArgumentNullException(nameof(pls));

        // Here we create pipes Input->Process and Process->Output
        ProcessFiles.CreateEnvPipe(out SafePipeHandle inHandleR, out SafePipeHandle inHandleW, 524288);
        // Each call yields a read end, then a write end: the child reads inHandleR and writes
        // outHandleW, and the parent keeps the other two.
        ProcessFiles.CreateEnvPipe(out SafePipeHandle outHandleR, out SafePipeHandle outHandleW, 524288);

        PipeStream clientInStream = new AnonymousPipeClientStream(PipeDirection.Out, inHandleW);
        PipeStream clientOutStream = new AnonymousPipeClientStream(PipeDirection.In, outHandleR);

        // Stdout and stderr share one write handle, so both outputs arrive interleaved on the
        // single StdOut stream.
        StartingWinProcessInfo startInfo = new StartingWinProcessInfo(pls.CommandLine)
        {
            ChildStdOut = outHandleW,
            ChildStdErr = outHandleW,
            ChildStdIn = inHandleR,
            UserHandle = pls.ProcessLaunchArgs?.UserHandle,
            EnvironmentOverride = pls.ProcessLaunchArgs?.EnvironmentOverride,
            Impersonate = pls.ProcessLaunchArgs?.Impersonate,
            ProcessStartStrategy = pls.ProcessStartStrategy,
            WorkingDirectory = pls.WorkingDirectory
        };
        WinProcess winProcess = PinvokeHelpers.CreateProcessInteropWrapper(startInfo);

        return new StdStreamsData(winProcess, clientInStream, clientOutStream);
    }

    public void Dispose()
    {
        winProcess.Dispose();
        StdIn.Dispose();
        StdOut.Dispose();
    }

    public Task<ProcessExitCode> WaitForExitAsync() => winProcess.WaitForExitAsync();
}
