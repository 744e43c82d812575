using System;
using System.Threading.Tasks;
using Rebex.AsyncHelpers;
using Rebex.Net.Channels;
using Rebex.Tasks;
using Rebex.Utils;
namespace Rebex.Net.Tls13.Compatibility.Handshake
{
	/// <summary>
	/// Serves already-buffered bytes to readers before reading from the real channel, and drops
	/// the first send unless immediate sending was allowed.
	/// </summary>
	internal class PrependRecordChannelDecorator : IChannel, ISendChannel, IChannelLifecycle, IDisposable, IAsyncDisposable, IReceiveChannel
	{
		private readonly IChannel _realChannel;

		[ReadOnlyField]
		private ArrayView<byte> _prependData;

		private readonly OnOffSwitch _allowSend;

		public PrependRecordChannelDecorator(IChannel realChannel, ArrayView<byte> prependData)
		{
			if (realChannel == null)
			{
				throw new ArgumentNullException("realChannel");
			}
			_realChannel = realChannel;
			_prependData = prependData;
			_allowSend = new OnOffSwitch();
		}

		public void Dispose()
		{
			_realChannel.Dispose();
		}

		public Task DisposeAsync()
		{
			return _realChannel.DisposeAsync();
		}

		public bool AllowImmediateSend()
		{
			return _allowSend.On();
		}

		public Task<int> ReceiveAsync(ArraySegment<byte> data)
		{
			// A zero-length read returns 0 at once and does not consume any buffered data.
			if (data.Count == 0)
			{
				return TaskTools.CompletedTaskIntZero;
			}
			if (_prependData.IsEmpty)
			{
				return _realChannel.ReceiveAsync(data);
			}
			// Example: with 10 bytes buffered and a 4-byte read, 4 bytes are returned and 6 remain
			// for later reads.
			int num = Math.Min(_prependData.Count, data.Count);
			_prependData.Slice(0, num).CopyTo(data);
			_prependData = _prependData.Slice(num);
			return TaskTools.FromResult(num);
		}

		public Task<int> SendAsync(ArraySegment<byte> data)
		{
			// The first send turns the switch on and is reported as fully sent without reaching the
			// real channel; later sends, and every send after AllowImmediateSend, are forwarded.
			if (!AllowImmediateSend())
			{
				return _realChannel.SendAsync(data);
			}
			return TaskTools.FromResult(data.Count);
		}

		public Task ShutdownAsync()
		{
			return _realChannel.ShutdownAsync();
		}
	}
}
