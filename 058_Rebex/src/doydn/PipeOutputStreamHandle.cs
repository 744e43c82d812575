/*
 * Lets writers feed an output stream through an anonymous pipe. Data written to WriteStream is
 * copied in the background from the pipe's read end into the given stream. Disposal flushes and
 * closes the write end so the copy reaches end of stream and finishes, waits on it through a
 * helper given 100, then disposes the read end. The given output stream is never closed here, so
 * the caller keeps ownership of it.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Threading.Tasks;

namespace doydn
{
    public class PipeOutputStreamHandle : IAsyncDisposable, IDisposable
    {
        private readonly Task copyTask;
        private readonly PipeStream readStream;
        private readonly PipeStream writeStream;
        private bool disposed;

        public PipeOutputStreamHandle(Stream outStream)
        {
            if (outStream == null)
                throw new ArgumentException(nameof(outStream));

            var (readEnd, writeEnd) = CreatePipe();
            readStream = readEnd;
            writeStream = writeEnd;

            copyTask = readStream.CopyToAsync(outStream);
        }

        public PipeStream WriteStream => writeStream;

        public void Dispose()
        {
            DisposeAsync().GetAwaiter().GetResult();
        }

        public async ValueTask DisposeAsync()
        {
            if (!disposed)
            {
                disposed = true;

                await writeStream.FlushAsync().ConfigureAwait(false);
                writeStream.Close();
                await writeStream.DisposeAsync().ConfigureAwait(false);

                await ugwqh.zorpb(copyTask, 100, "Pipe stream handle", this, "processing pipe").ConfigureAwait(false);

                await readStream.DisposeAsync().ConfigureAwait(false);
            }
        }

        public static (PipeStream inStream, PipeStream outStream) CreatePipe()
        {
            // Reverses the roles used by PipeInputStreamHandle: the server is the read end and the
            // client the write end.
            var server = new AnonymousPipeServerStream(PipeDirection.In, HandleInheritability.Inheritable);
            var client = new AnonymousPipeClientStream(PipeDirection.Out, server.GetClientHandleAsString());
            return (server, client);
        }
    }
}
