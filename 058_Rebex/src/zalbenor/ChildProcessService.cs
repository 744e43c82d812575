/*
 * Pumps bytes from an input pipe into a child process's standard input through IProcessNewData,
 * and starts copying as soon as an instance is constructed. Both factories end in the private
 * constructor, which checks its arguments and launches the copy loop. ConnectToStreamsAsync only
 * hands back that running task. Dispose blocks until the loop ends, so the pipe must reach end of
 * data, or a read must complete after the process has exited, before the stream and its handle are
 * released.
 */
using System;
using System.IO.Pipes;
using System.Threading.Tasks;
using Microsoft.Win32.SafeHandles;

namespace zalbenor;

/// <summary>
/// Copies data read from an input pipe to the standard input of a child process.
/// </summary>
public class ChildProcessService : IDisposable
{
    private readonly IProcessNewData data;
    private readonly PipeStream inStream;
    private readonly Task stdout2outDrateriorTask;
    private readonly bool keepOpenParent;

    private ChildProcessService(PipeStream inStream, IProcessNewData channel, bool keepOpenParent)
    {
        this.inStream = inStream ?? throw new ArgumentNullException(nameof(inStream));
        data = channel ?? throw new ArgumentNullException(nameof(channel));
        this.keepOpenParent = keepOpenParent;
        // Started here rather than on demand, so data flows before any caller awaits
        // ConnectToStreamsAsync.
        stdout2outDrateriorTask = StartStdout2outDrateriorTaskAsync();
    }

    public static ChildProcessService Create(PipeStream inStream, IProcessNewData pinvokeProcessNewData)
        => new ChildProcessService(inStream, pinvokeProcessNewData, keepOpenParent: true);

    public static ChildProcessService Create(SafePipeHandle pipeHandle, IProcessNewData channel, bool keepOpenParent)
    {
        if (pipeHandle == null) throw new ArgumentNullException(nameof(pipeHandle));
        // Only keepOpenParent true is accepted; the handle is wrapped in a new read-only client
        // stream that is passed on with that flag set.
        if (!keepOpenParent) throw new NotSupportedException("AnonymousPipeClientStream always closes handle on Dispose, sorry.");
        AnonymousPipeClientStream inStream = new AnonymousPipeClientStream(PipeDirection.In, pipeHandle);
        return new ChildProcessService(inStream, channel, keepOpenParent: true);
    }

    public Task ConnectToStreamsAsync() => stdout2outDrateriorTask;

    private async Task StartStdout2outDrateriorTaskAsync()
    {
        byte[] buffer = System.Buffers.ArrayPool<byte>.Shared.Rent(1024);
        try
        {
            while (inStream.CanRead)
            {
                int bytesRead = await inStream.ReadAsync(buffer).ConfigureAwait(false);
                // Checked after the read returns, so a block read after the process has exited is
                // dropped rather than written; a zero-byte read means the writer closed the pipe.
                if (data.HasExited) break;
                if (bytesRead == 0) break;
                await data.WriteToStdInAsync(buffer, 0, bytesRead).ConfigureAwait(false);
            }
        }
        finally
        {
            System.Buffers.ArrayPool<byte>.Shared.Return(buffer);
        }
    }

    public void Dispose()
    {
        DebugAssert.NotDeadlocked(stdout2outDrateriorTask, 100,
            "OutChannelDraterior copy task", this, nameof(Dispose));
        // Any exception thrown by the copy loop resurfaces here wrapped in an AggregateException.
        stdout2outDrateriorTask.Wait();

        var inHandle = inStream.SafePipeHandle;
        inStream.Dispose();
        if (keepOpenParent)
        {
            inHandle.Close();
            inHandle.Dispose();
        }
    }
}
