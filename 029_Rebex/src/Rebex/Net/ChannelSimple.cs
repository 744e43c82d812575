/*
 * Serializes channel messages that carry only a type byte and a recipient channel number.
 */
using System;
using Rebex.IO;
using Rebex.Net;

namespace Rebex.Net
{
	internal class ChannelSimple : Packet
	{
		private PacketType _packet;
		private uint _recipientChannel;

		public override void Write(EnhancedMemoryStream output)
		{
			Packet.Write(output, (byte)_packet);
			Packet.Write(output, _recipientChannel);
		}

		public ChannelSimple(PacketType packet, uint recipientChannel)
		{
			// Only the five listed channel message types are accepted. Any other type throws
			// NotSupportedException, so Write can only emit one of these five.
			switch (packet)
			{
				case PacketType.SSH_MSG_CHANNEL_DATA:
				case PacketType.SSH_MSG_CHANNEL_EOF:
				case PacketType.SSH_MSG_CHANNEL_CLOSE:
				case PacketType.SSH_MSG_CHANNEL_SUCCESS:
				case PacketType.SSH_MSG_CHANNEL_FAILURE:
					break;
				default:
					throw new NotSupportedException();
			}

			_packet = packet;
			_recipientChannel = recipientChannel;
		}
	}
}
