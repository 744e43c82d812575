/*
 * Represents a channel-open failure message that can be built locally and sent with Write, or
 * parsed from a received buffer. Both paths use the same field order: recipient channel, reason
 * code, description and language tag. The reason code and description reach callers through the
 * properties.
 */
using System;
using Rebex.IO;
using Rebex.Net;
using System.Text;
using SshDisconnectReason = global::Rebex.Net.Internal.SshDisconnectReason;

namespace Rebex.Net
{
	internal class ChannelOpenFailure : Packet
	{
		private uint _recipientChannel;
		private uint _reasonCode;
		private string _description;
		private string _language;

		public override void Write(EnhancedMemoryStream output)
		{
			Packet.Write(output, (byte)PacketType.SSH_MSG_CHANNEL_OPEN_FAILURE);
			Packet.Write(output, _recipientChannel);
			Packet.Write(output, _reasonCode);
			Packet.Write(output, _description);
			Packet.Write(output, _language);
		}

		public uint RecipientChannel { get { return _recipientChannel; } }

		public uint ReasonCode { get { return _reasonCode; } }

		public string Description { get { return _description; } }

		public ChannelOpenFailure(uint recipientChannel, uint reasonCode, string description)
		{
			_recipientChannel = recipientChannel;
			_reasonCode = reasonCode;
			_description = description;
			// Locally built failures get an empty language tag, so Write has a string to emit for
			// that field.
			_language = String.Empty;
		}

		public ChannelOpenFailure(byte[] buffer, int offset, int count, Encoding encoding)
		{
			PacketParser packet = new PacketParser(buffer, offset, count, encoding);

			byte type = packet.ReadByte();
			// If the first byte is any other message type, a protocol error is raised before any
			// field is read.
			if (type != (byte)PacketType.SSH_MSG_CHANNEL_OPEN_FAILURE)
			{
				throw new SshException(SshDisconnectReason.ProtocolError, StringUtil.Format("Unexpected packet {0}.", type));
			}

			_recipientChannel = packet.ReadUInt32();
			_reasonCode = packet.ReadUInt32();
			_description = packet.ReadString();
			// The language tag is read to consume the field, but no property exposes it.
			_language = packet.ReadString();
		}
	}
}
