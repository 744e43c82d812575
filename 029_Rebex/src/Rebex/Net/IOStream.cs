/*
 * Adapts a Stream to the channel interfaces. Receive and send turn the stream's Begin/End calls
 * into tasks through TaskEx.FromAsync, and the End halves are held in two wrappers built once in
 * the constructor. A chained disposable lock guards the operations: receive only checks for
 * disposal, while send and close also require that the lock is not held in shared mode. Disposal
 * first runs close and then disposes the lock, which calls back into the stream disposal path, and
 * errors from either step are caught and discarded.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace Rebex.Net
{
	/// <summary>
	/// Channel that uses <see cref="System.IO.Stream"/> for communication.
	/// </summary>
	internal class IOStream : IReadable, IWritable, IClosable, IDisposable, IAsyncDisposable, IReadWriteStorage
	{
		/// <summary>
		/// Set to null by Dispose(bool) once the stream has been disposed.
		/// </summary>
		private Stream stream;

		#region Begin+End async wrappers

		private readonly ChainedObjectDisposableLock<IOStream> objectLock;

		private readonly BeginEndAsyncWrapper<IAsyncResult, int> beginEndRead;
		/// <summary>
		/// EndWrite returns nothing, so InternalEndWrite adapts it to EmptyResult to fit the same
		/// wrapper shape as reads.
		/// </summary>
		private readonly BeginEndAsyncWrapper<IAsyncResult, EmptyResult> beginEndWrite;

		private bool closed;
		#endregion

		/// <summary>
		/// Constructs the channel over the <see cref="System.IO.Stream"/> object.
		/// </summary>
		/// <param name="stream">Stream for communication.</param>
		public IOStream(Stream stream)
		{
			if (stream == null)
				throw new ArgumentNullException("stream");

			this.stream = stream;

			this.objectLock = new ChainedObjectDisposableLock<IOStream>();

			beginEndRead = new BeginEndAsyncWrapper<IAsyncResult, int>(stream.EndRead);
			beginEndWrite = new BeginEndAsyncWrapper<IAsyncResult, EmptyResult>(InternalEndWrite);

			this.closed = false;
		}

		public async Task<int> ReceiveAsync(ArraySegment<byte> buffer)
		{
			objectLock.EnsureNotDisposed();

			// The segment's array, offset and count go straight to BeginRead, and the task's
			// result is the byte count from EndRead.
			return await TaskEx.FromAsync<int>(cb => stream.BeginRead(buffer.Array, buffer.Offset, buffer.Count, cb, null), beginEndRead).ConfigureAwait(false);
		}

		public async Task<int> SendAsync(ArraySegment<byte> buffer)
		{
			objectLock.EnsureNotDisposed();
			objectLock.EnsureNotShared();

			await TaskEx.FromAsync<EmptyResult>(cb => stream.BeginWrite(buffer.Array, buffer.Offset, buffer.Count, cb, null), beginEndWrite).ConfigureAwait(false);

			// EndWrite reports no count, so the whole requested segment is reported as sent once
			// the write completes.
			return buffer.Count;
		}

		public async Task CloseAsync()
		{
			objectLock.EnsureNotDisposed();
			objectLock.EnsureNotShared();

			// Only marks the lock as closed, and the stream itself stays open until disposal.
			await objectLock.MarkClosedAsync().ConfigureAwait(false);
		}

		public async Task DisposeAsync()
		{
			await DisposeInternalAsync().ConfigureAwait(false);
		}

		public void Dispose()
		{
			DisposeAsync().WithoutContext().FastWait();
		}

		/// <summary>
		/// disposes managed resources
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing && stream != null)
			{
				stream.Dispose();
				stream = null;
			}
		}

		private async Task DisposeInternalAsync()
		{
			try
			{
				// Close runs before the lock is disposed, so a close failure cannot stop the
				// stream from being disposed.
				await AsyncHelper.RunSafe(CloseAsync).ConfigureAwait(false);
				await AsyncHelper.RunSafe(DisposeLockedAsync).ConfigureAwait(false);
			}
			catch (Exception)
			{
			}
		}

		private async Task CloseStreamAsync()
		{
			if (closed)
				await TaskEx.CompletedTask.ConfigureAwait(false);

			Dispose(true);
			closed = true;
		}

		private EmptyResult InternalEndWrite(IAsyncResult iar)
		{
			stream.EndWrite(iar);
			return EmptyResult.Instance;
		}

		private Task DisposeLockedAsync()
		{
			return objectLock.DisposeAsync(DisposeStreamAsync);
		}

		private async Task DisposeStreamAsync()
		{
			await CloseStreamAsync().ConfigureAwait(false);
		}
	}
}
