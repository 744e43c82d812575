/*
 * Represents a GSSAPI token message. It is either built from token bytes for sending or parsed
 * from a received buffer, so unlike the MIC it works in both directions.
 */
using System.Text;
using Rebex.IO;
using SshDisconnectReason = global::Rebex.Net.Internal.SshDisconnectReason;

namespace Rebex.Net
{
	internal class UserAuthGssApiToken : UserAuthPacket
	{
		private byte[] _message;

		public override void Write(EnhancedMemoryStream output)
		{
			Packet.Write(output, (byte)PacketType.SSH_MSG_USERAUTH_GSSAPI_TOKEN);
			Packet.Write(output, _message, false);
		}

		public byte[] Message { get { return _message; } }

		public UserAuthGssApiToken(byte[] message)
		{
			_message = message;
		}

		public UserAuthGssApiToken(byte[] buffer, int offset, int count, Encoding encoding)
		{
			PacketParser packet = new PacketParser(buffer, offset, count, encoding);

			byte type = packet.ReadByte();
			if (type != (byte)PacketType.SSH_MSG_USERAUTH_GSSAPI_TOKEN)
			{
				throw new SshException(SshDisconnectReason.ProtocolError, StringUtil.Format("Unexpected packet {0}.", type));
			}

			// The token is kept as opaque bytes, with no interpretation here.
			_message = packet.ReadBytes();
		}
	}
}
