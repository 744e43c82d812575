/*
 * Exposes a Stream as a channel. Reads and writes use the stream's Begin/End pattern, wrapped into
 * tasks by TaskTools.FromAPM. A ChannelStateHolder rejects calls after disposal and sends after
 * shutdown. Shutdown changes only the holder's state and leaves the stream open. Disposal requests
 * shutdown, then dispose through the holder, and finally disposes the stream.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Rebex.Net.Channels.Internal;
using Rebex.Tasks;
using Rebex.Utils.Functional;

namespace Rebex.Net.Channels
{
	/// <summary>
	/// Simple wrapper class which provides IChannel interface over <see cref="System.IO.Stream"/>.
	/// </summary>
	internal partial class StreamToChannelAdapter : IChannel
	{
		#region Fields

		private Stream _stream;

		private readonly ChannelStateHolder<StreamToChannelAdapter> _channelState;
		private readonly Func<IAsyncResult, int> _endReadStreamFunc;
		private readonly Func<IAsyncResult, Unit> _endWriteStreamFunc;
		private bool _disposed;

		#endregion

		#region IChannel implementation

		public async Task<int> ReceiveAsync(ArraySegment<byte> data)
		{
			_channelState.ThrowIfDisposed();
			var result = await TaskTools.FromAPM(cb => _stream.BeginRead(data.Array, data.Offset, data.Count, cb, null), _endReadStreamFunc).ConfigureAwait(false);

			return result;
		}

		public async Task<int> SendAsync(ArraySegment<byte> data)
		{
			_channelState.ThrowIfDisposed();
			_channelState.ThrowIfInShutdownState();
			await TaskTools.FromAPM(cb => _stream.BeginWrite(data.Array, data.Offset, data.Count, cb, null), _endWriteStreamFunc).ConfigureAwait(false);

			// EndWrite returns nothing, so the whole segment count is reported once the write task
			// completes.
			return data.Count;
		}

		#endregion

		#region IChannelLifecycle implementation

		public async Task ShutdownAsync()
		{
			_channelState.ThrowIfDisposed();
			_channelState.ThrowIfInShutdownState();
			// No shutdown action is passed, so the stream itself stays open until disposal.
			await _channelState.RequestShutdown().ConfigureAwait(false);
		}

		#endregion

		#region Disposing

		public async Task DisposeAsync()
		{
			await disposeAsyncInner().ConfigureAwait(false);
		}

		public void Dispose()
		{
			DisposeAsync().AsTask().Wait();
		}

		/// <summary>
		/// Disposes the stream and clears the field; when disposing is false, nothing happens.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing && _stream != null)
			{
				_stream.Dispose();
				_stream = null;
			}
		}

		private async Task disposeAsyncInner()
		{
			try
			{
				// Shutdown is requested before dispose. The outer catch keeps DisposeAsync from
				// faulting.
				await FuncUtils.WithTaskExceptionGuard(new Func<Task>(ShutdownAsync)).ConfigureAwait(false);

				await FuncUtils.WithTaskExceptionGuard(new Func<Task>(() => _channelState.RequestDispose(async () => { await doDispose().ConfigureAwait(false); }))).ConfigureAwait(false);
			}
			catch (Exception)
			{
				/*ignored*/
			}
		}

		private async Task doDispose()
		{
			if (_disposed == true)
				await TaskTools.CompletedTask.ConfigureAwait(false);

			Dispose(true);
			_disposed = true;
		}

		#endregion

		/// <summary>
		/// Wraps the void EndWrite as a function returning Unit so it fits FromAPM's
		/// result-returning signature.
		/// </summary>
		private Unit endWriteStream(IAsyncResult ar)
		{
			_stream.EndWrite(ar);
			return Unit.Default;
		}
	}
}
