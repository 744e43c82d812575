/*
 * Copies bytes read from a pipe into a text logger on a task the constructor starts, until a read
 * returns no data or the pipe can no longer be read, and then tells the logger the pipe closed.
 * Both factory methods make the server own the pipe handle. Dispose waits for that task before
 * disposing the pipe, so it blocks until the writing side closes its end.
 */
using System;
using System.Threading.Tasks;
using System.Buffers;
using System.IO.Pipes;
using Microsoft.Win32.SafeHandles;

namespace Rebex.SftpServer.Components;

public class TelemetryServer : IDisposable
{
    private readonly TextLogger _logger;
    private readonly PipeStream _pipe;
    private readonly Task _telemetryListenerTask;
    private readonly bool _ownsHandle;

    private TelemetryServer(PipeStream inStream, TextLogger channel, bool ownsHandle)
    {
        _pipe = inStream ?? throw new ArgumentNullException(nameof(inStream));
        _logger = channel ?? throw new ArgumentNullException(nameof(channel));
        _ownsHandle = ownsHandle;
        // The task starts here, so reading begins as soon as the object exists, with no separate
        // start call.
        _telemetryListenerTask = CreateServerTask();
    }

    public static TelemetryServer FromPipeClient(PipeStream p, TextLogger logger) => new(p, logger, true);

    public static TelemetryServer FromInheritableHandle(SafePipeHandle? p, TextLogger logger, bool inheritable)
    {
        if (p == null) throw new ArgumentNullException(nameof(p));
        // Only an inheritable handle is accepted, and it is wrapped as the read end of an
        // anonymous pipe.
        if (inheritable == false) throw new NotSupportedException("Only child process usage supported.");
        var anonPipe = new AnonymousPipeClientStream(PipeDirection.In, p);
        return new TelemetryServer(anonPipe, logger, true);
    }

    private async Task CreateServerTask()
    {
        // The 1024-byte buffer is rented from the shared pool and returned in the finally block,
        // even when a read or write throws.
        var buffer = ArrayPool<byte>.Shared.Rent(1024);
        try
        {
            while (_pipe.CanRead)
            {
                // A read of 0 bytes means the writer closed its end, which ends the loop.
                if (await _pipe.ReadAsync(buffer, 0, buffer.Length) is var read and not 0)
                {
                    // The returned task is awaited, so the next read starts only after this
                    // write has finished with the shared buffer.
                    await _logger.WriteAsync(buffer, 0, read);
                    continue;
                }
                break;
            }
            _logger.PipeClose();
        }
        finally
        {
            ArrayPool<byte>.Shared.Return(buffer);
        }
    }

    public void Dispose()
    {
        // A warning is raised if the task has not finished within 100 before the blocking wait
        // below.
        TaskDiagnostics.WarnIfNotCompletedWithin(_telemetryListenerTask, 100, "Waiting for the telemetry listener", this, nameof(Dispose));
        _telemetryListenerTask.Wait();

        // The handle is captured before the stream is disposed so it can still be closed
        // afterwards when the server owns it.
        var handle = _pipe.SafePipeHandle;

        _pipe.Dispose();
        if (_ownsHandle)
        {
            handle.Close();
            handle.Dispose();
        }
    }
}
