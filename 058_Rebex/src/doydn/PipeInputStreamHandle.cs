/*
 * Presents a source stream as the read end of an anonymous pipe. The constructor starts a
 * background copy from the source into the write end, and consumers read from ReadStream. Disposal
 * closes the source, then flushes and closes the write end so readers reach end of stream. It then
 * waits on the copy task through a helper given 100, and finally disposes the read end.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Threading.Tasks;

namespace doydn
{
    public class PipeInputStreamHandle : IAsyncDisposable, IDisposable
    {
        private readonly Task copyTask;
        private readonly Stream source;
        private readonly PipeStream readStream;
        private readonly PipeStream writeStream;
        private bool disposed;

        public PipeInputStreamHandle(Stream inStream)
        {
            source = inStream ?? throw new ArgumentException(nameof(inStream));

            var (readEnd, writeEnd) = CreatePipe();
            readStream = readEnd;
            writeStream = writeEnd;

            // The copy starts immediately and runs unobserved until disposal awaits it.
            copyTask = inStream.CopyToAsync(writeStream);
        }

        public PipeStream ReadStream => readStream;

        public void Dispose()
        {
            DisposeAsync().GetAwaiter().GetResult();
        }

        public async ValueTask DisposeAsync()
        {
            // The flag makes a second Dispose or DisposeAsync call do nothing.
            if (!disposed)
            {
                disposed = true;

                source.Close();
                await writeStream.FlushAsync().ConfigureAwait(false);
                writeStream.Close();
                await writeStream.DisposeAsync().ConfigureAwait(false);

                await ugwqh.zorpb(copyTask, 100, "Pipe stream handle", this, "processing pipe").ConfigureAwait(false);

                await readStream.DisposeAsync().ConfigureAwait(false);
            }
        }

        public static (PipeStream inStream, PipeStream outStream) CreatePipe()
        {
            // Here the server is the write end and the client, opened from the server's handle
            // string, is the read end; the inheritable handle allows it to be passed to a child
            // process.
            var server = new AnonymousPipeServerStream(PipeDirection.Out, HandleInheritability.Inheritable);
            var client = new AnonymousPipeClientStream(PipeDirection.In, server.GetClientHandleAsString());
            return (client, server);
        }
    }
}
