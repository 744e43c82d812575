/*
 * Pumps bytes from an incoming pipe stream into an out-channel on a background copy task that
 * starts as soon as an instance is built. Both factories make the instance own the stream, and
 * FromPipeHandle first wraps a raw handle in a read-only anonymous pipe client stream. Completion
 * exposes that copy task, and Dispose blocks until it ends before disposing the stream and closing
 * its handle.
 */
using System;
using System.Threading.Tasks;
using System.Buffers;
using System.IO.Pipes;

namespace Rebex.SftpServer;

/// <summary>
/// Connects out-channel request handler with another channels data by copying bytes
/// </summary>
public class OutChannelDraterior : IDisposable
{
    private readonly IOutChannel _channel;
    private readonly System.IO.Pipes.PipeStream _inStream;
    private readonly Task _copyTask;
    private readonly bool _closeInStreamHandle;

    private OutChannelDraterior(System.IO.Pipes.PipeStream inStream, IOutChannel channel,
        bool closeInStreamHandle)
    {
        _inStream = inStream ?? throw new ArgumentNullException(nameof(inStream));
        _channel = channel ?? throw new ArgumentNullException(nameof(channel));
        _closeInStreamHandle = closeInStreamHandle;

        // Started last, after every field is set, because CopyAsync reads _inStream and _channel
        // and runs synchronously inside this constructor up to its first await.
        _copyTask = CopyAsync();
    }

    public static OutChannelDraterior FromStream(System.IO.Pipes.PipeStream inStream,
        IOutChannel channel)
    {
        return new OutChannelDraterior(inStream, channel, true);
    }

    public static OutChannelDraterior FromPipeHandle(Microsoft.Win32.SafeHandles.SafePipeHandle pipeHandle,
        IOutChannel channel,
        bool ownsHandle)
    {
        if (pipeHandle == null) throw new ArgumentNullException(nameof(pipeHandle));
        if (!ownsHandle) throw new NotSupportedException(
            $"{nameof(AnonymousPipeClientStream)} always closes handle on Dispose, sorry.");

        var stream = new System.IO.Pipes.AnonymousPipeClientStream(PipeDirection.In, pipeHandle);
        return new OutChannelDraterior(stream, channel, true);
    }

    /// <summary>
    /// Returns a <see cref="Task"/> which completes when all input data are transferred
    /// </summary>
    public Task Completion() => _copyTask;

    private async Task CopyAsync()
    {
        byte[] buff = ArrayPool<byte>.Shared.Rent(1024);
        try
        {
            while (_inStream.CanRead)
            {
                int n = await _inStream.ReadAsync(buff).ConfigureAwait(false);

                // The loop ends at end of stream (zero bytes read) or once the channel is closed;
                // in the closed case the bytes just read are not sent.
                if (_channel.IsClosed || n == 0) break;

                await _channel.SendAsync(buff, 0, n).ConfigureAwait(false);
            }
        }
        finally
        {
            ArrayPool<byte>.Shared.Return(buff);
        }
    }

    public void Dispose()
    {
        TaskWatchdog.WarnIfSlow(_copyTask, 100, "OutChannelDraterior copy task", this,
            nameof(Dispose));
        // Blocks until the copy loop ends, which needs end of stream or a closed channel; if the
        // copy task faulted, Wait throws and the stream below is not disposed.
        _copyTask.Wait();

        var handle = _inStream.SafePipeHandle;
        _inStream.Dispose();
        if (_closeInStreamHandle)
        {
            handle.Close();
            handle.Dispose();
        }
    }
}
