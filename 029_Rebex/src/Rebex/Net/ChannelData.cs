/*
 * Builds an outgoing SSH channel data message from a slice of a caller's byte array: the type
 * byte, the recipient channel number, then the slice bytes.
 */
using Rebex.IO;
using Rebex.Net;

namespace Rebex.Net
{
	// [RFC-4254 5.2]
	internal class ChannelData : Packet
	{
		private uint _recipientChannel;
		private byte[] _buffer;
		private int _offset;
		private int _count;

		public override void Write(EnhancedMemoryStream output)
		{
			Packet.Write(output, (byte)PacketType.SSH_MSG_CHANNEL_DATA);
			Packet.Write(output, _recipientChannel);
			Packet.Write(output, _buffer, _offset, _count, false);
		}

		public ChannelData(uint recipientChannel, byte[] buffer, int offset, int count)
		{
			_recipientChannel = recipientChannel;
			// The array is kept by reference, not copied, so its contents at the time Write runs
			// are what gets sent.
			_buffer = buffer;
			_offset = offset;
			_count = count;
		}
	}
}
