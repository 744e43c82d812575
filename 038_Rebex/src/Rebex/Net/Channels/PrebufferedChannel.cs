/*
 * Replays bytes already taken from a channel before any new receive: ReceiveAsync drains the
 * prebuffered segment first, then passes receives to the inner channel, while sends, shutdown and
 * disposal always go straight through.
 */
using System;
using System.Net.Sockets;
using System.Threading.Tasks;
using Rebex.Tasks;

namespace Rebex.Net.Channels
{
	internal class PrebufferedChannel : IChannel
	{
		public PrebufferedChannel(IChannel inner, ArraySegment<Byte> prebuffered)
		{
			_inner = inner;
			_prebuffered = prebuffered;
		}


		#region IChannel Members

		public void Dispose()
		{
			_inner.Dispose();
		}

		public Task DisposeAsync()
		{
			return _inner.DisposeAsync();
		}

		public Task<Int32> ReceiveAsync(ArraySegment<Byte> data)
		{
			// A call served from the prebuffer never adds inner data, so it may return fewer bytes
			// than the buffer holds; with 10 bytes pending and a 4-byte buffer it returns 4 and
			// leaves 6.
			if (_prebuffered.Count > 0)
			{
				// data is pending in prebuffer, read data from there and return it
				var n = Math.Min(_prebuffered.Count, data.Count);
				Array.Copy(_prebuffered.Array, _prebuffered.Offset, data.Array, data.Offset, n);
				// Advancing the offset and shrinking the count keeps the next call reading where
				// this one stopped.
				_prebuffered = new ArraySegment<Byte>(_prebuffered.Array, _prebuffered.Offset + n, _prebuffered.Count - n);
				return TaskTools.FromResult(n);
			}

			// no data at prebuffer, return data from the channel
			return _inner.ReceiveAsync(data);
		}

		public Task<Int32> SendAsync(ArraySegment<Byte> data)
		{
			return _inner.SendAsync(data);
		}

		public Task ShutdownAsync()
		{
			return _inner.ShutdownAsync();
		}

		#endregion

		private readonly IChannel _inner;
		private ArraySegment<Byte> _prebuffered;
	}
}
