/*
 * Lets another process write into a stream of ours through an anonymous pipe. The constructor
 * creates a connected pair: an In server end that we read from and an Out client end whose handle
 * is created inheritable. It immediately starts a background copy from the read end into the
 * target stream. Callers hand out or write to WriteStream. DisposeAsync shuts things down in a
 * fixed order so that the copy sees end-of-stream and finishes before the read end is closed.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Threading.Tasks;

namespace garrito
{
	/// <summary>
	/// A wrapper class facilitating inheritable anonymous pipe and asynchronous copying of its contents to a stream
	/// </summary>
	
	public class PipeRedirector : IAsyncDisposable
	{
		//-------------------------------------------------------------------------
		#region Public interface and its methods

		public PipeRedirector(Stream targetStream, CancellationToken ct)
		{
			if(targetStream == null) throw new ArgumentNullException(nameof(targetStream));

			var pipes = CreatePipePair(System.IO.HandleInheritability.Inheritable);
			this.readPipe = pipes.Item1;

			this.writePipe = pipes.Item2;

			// The copy runs from construction onward and stops early if ct is cancelled. Any
			// failure or cancellation stays in the task until DisposeAsync awaits it.
			this.copyTask = this.readPipe.CopyToAsync(targetStream, ct);
		}

		public PipeStream WriteStream
		{
			get => this.writePipe;
		}

		#endregion

		#region Fields and properties
		private readonly Task copyTask;
		private readonly PipeStream readPipe;
		private readonly PipeStream writePipe;
		private bool disposed;

		#endregion

		//-------------------------------------------------------------------------
		#region Disposal

		public async ValueTask DisposeAsync()
		{
			if(!this.disposed)
			{
				this.disposed = true;
				// Flush and drain only while the copy is still reading. WaitForPipeDrain blocks
				// the calling thread until the reader has consumed what was written.
				if(!this.copyTask.IsCompleted)
				{
					await this.writePipe.FlushAsync().ConfigureAwait(continueOnCapturedContext: false);
					this.writePipe.WaitForPipeDrain();
				}

				// The write end must close before the copy is awaited. Closing it gives the reader
				// end-of-stream; awaiting first would wait forever for more data.
				await this.writePipe.DisposeAsync().ConfigureAwait(continueOnCapturedContext: false);
				await this.copyTask.ConfigureAwait(continueOnCapturedContext: false);
				await this.readPipe.DisposeAsync().ConfigureAwait(continueOnCapturedContext: false);
			}
		}
		#endregion

		#region Private methods
		private static (PipeStream, PipeStream) CreatePipePair(HandleInheritability inheritability)
		{
			// Create pair of connected pipes
			var targetRedirectorStream = new AnonymousPipeServerStream(PipeDirection.In, inheritability);
			// The client end is opened from the server's own client-handle string, which joins the
			// two ends into one pipe within this process.
			var sourceRedirectorStream = new AnonymousPipeClientStream(PipeDirection.Out, targetRedirectorStream.GetClientHandleAsString());
			return (targetRedirectorStream, sourceRedirectorStream);
		}
		#endregion
	}
}
