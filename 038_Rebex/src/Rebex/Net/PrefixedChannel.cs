/*
 * Hands out stored prefix bytes on receive before any data from the inner channel. Sends, shutdown
 * and disposal go straight to the inner channel.
 */
using System;

namespace Rebex.Net
{
	class PrefixedChannel : IChannel, ISendChannel, IAsyncCloseable, IDisposable, IShutdownable, IReceiveChannel
	{
		private readonly IChannel channel;
		private ArraySegment<byte> prefix;

		public PrefixedChannel(IChannel channel, ArraySegment<byte> prefix)
		{
			this.channel = channel;
			this.prefix = prefix;
		}

		public void Dispose()
		{
			channel.Dispose();
		}

		public Task DisposeAsync()
		{
			return channel.DisposeAsync();
		}

		/// <summary>
		/// Drains the prefix without touching the inner channel and never mixes prefix and channel
		/// bytes in one call. With 5 prefix bytes and a 3-byte buffer, calls return 3, then 2, then
		/// read from the channel.
		/// </summary>
		public Task<int> ReceiveAsync(ArraySegment<byte> buffer)
		{
			if (prefix.Count > 0)
			{
				int count = Math.Min(prefix.Count, buffer.Count);
				Array.Copy(prefix.Array, prefix.Offset, buffer.Array, buffer.Offset, count);
				// Moving the stored segment forward marks the copied bytes as consumed.
				prefix = new ArraySegment<byte>(prefix.Array, prefix.Offset + count, prefix.Count - count);
				return TaskResults.FromResult<int>(count);
			}

			return channel.ReceiveAsync(buffer);
		}

		public Task<int> SendAsync(ArraySegment<byte> buffer)
		{
			return channel.SendAsync(buffer);
		}

		public Task ShutdownAsync()
		{
			return channel.ShutdownAsync();
		}
	}
}
