/*
 * Carries a window-adjust message, which tells the peer how many more bytes it may send on a
 * channel. It is either built from a channel number and a byte count for sending, or parsed from a
 * received buffer and read through its properties.
 */
using Rebex.IO;
using Rebex.Net;
using System.Text;
using SshDisconnectReason = global::Rebex.Net.Internal.SshDisconnectReason;

namespace Rebex.Net
{
	internal class ChannelWindowAdjust : Packet
	{
		private uint _recipientChannel;
		private uint _bytesToAdd;

		public uint RecipientChannel { get { return _recipientChannel; } }

		public uint BytesToAdd { get { return _bytesToAdd; } }

		public override void Write(EnhancedMemoryStream output)
		{
			Packet.Write(output, (byte)PacketType.SSH_MSG_CHANNEL_WINDOW_ADJUST);
			Packet.Write(output, _recipientChannel);
			Packet.Write(output, _bytesToAdd);
		}

		public ChannelWindowAdjust(uint recipientChannel, uint bytesToAdd)
		{
			_recipientChannel = recipientChannel;
			_bytesToAdd = bytesToAdd;
		}

		public ChannelWindowAdjust(byte[] buffer, int offset, int count, Encoding encoding)
		{
			PacketParser packet = new PacketParser(buffer, offset, count, encoding);

			byte type = packet.ReadByte();
			// If the first byte is not the window-adjust type, a protocol error is raised before
			// the fields are read.
			if (type != (byte)PacketType.SSH_MSG_CHANNEL_WINDOW_ADJUST)
			{
				throw new SshException(SshDisconnectReason.ProtocolError, StringUtil.Format("Unexpected packet {0}.", type));
			}

			_recipientChannel = packet.ReadUInt32();
			// The byte count is taken as an unsigned 32-bit value exactly as received; no range
			// check is done here.
			_bytesToAdd = packet.ReadUInt32();
		}
	}
}
