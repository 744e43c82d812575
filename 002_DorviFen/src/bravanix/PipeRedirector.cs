/*
 * Gives callers a writable pipe end whose bytes are copied asynchronously into a target stream.
 * The constructor creates an anonymous pipe with an inheritable handle and keeps the server end
 * for reading and the client end for writing. It then starts copying the read end into the target
 * straight away. DisposeAsync drains the pipe and closes the write end, which ends the copy,
 * before awaiting it.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Threading.Tasks;

namespace bravanix
{
    public class PipeRedirector : IAsyncDisposable
    {
        public PipeRedirector(Stream targetStream, CancellationToken ct)
        {
            if (targetStream == null)
            {
                throw new ArgumentNullException("targetStream");
            }
            ValueTuple<PipeStream, PipeStream> pipes = PipeRedirector.CreatePipe(HandleInheritability.Inheritable);
            this.readStream = pipes.Item1;
            this.writeStream = pipes.Item2;
            // The copy runs until the write end is closed or ct is cancelled. Any failure in it
            // surfaces only when DisposeAsync awaits it.
            this.copyTask = this.readStream.CopyToAsync(targetStream, ct);
        }

        public PipeStream WriteStream
        {
            get
            {
                return this.writeStream;
            }
        }

        public async ValueTask DisposeAsync()
        {
            if (!this.disposed)
            {
                this.disposed = true;
                if (!this.copyTask.IsCompleted)
                {
                    await this.writeStream.FlushAsync().ConfigureAwait(false);
                    this.writeStream.WaitForPipeDrain();
                }
                // The write end must be closed before the copy is awaited, because the copy
                // finishes only when the read end reports end of stream.
                await this.writeStream.DisposeAsync().ConfigureAwait(false);
                await this.copyTask.ConfigureAwait(false);
                await this.readStream.DisposeAsync().ConfigureAwait(false);
            }
        }

        private static ValueTuple<PipeStream, PipeStream> CreatePipe(HandleInheritability localInheritability)
        {
            AnonymousPipeServerStream anonymousPipeServerStream = new AnonymousPipeServerStream(PipeDirection.In, localInheritability);
            AnonymousPipeClientStream clientStream = new AnonymousPipeClientStream(PipeDirection.Out, anonymousPipeServerStream.GetClientHandleAsString());
            return new ValueTuple<PipeStream, PipeStream>(anonymousPipeServerStream, clientStream);
        }

        private readonly Task copyTask;

        private readonly PipeStream readStream;

        private readonly PipeStream writeStream;

        private bool disposed;
    }
}
