/*
 * Represents a GSSAPI error token message, an opaque byte string after the type byte. It is either
 * built from token bytes for sending or parsed from a received buffer.
 */
using Rebex.IO;
using SshDisconnectReason = global::Rebex.Net.Internal.SshDisconnectReason;

namespace Rebex.Net
{
	internal class UserAuthGssApiErrorToken : Packet
	{
		private byte[] _errorToken;

		public override void Write(EnhancedMemoryStream output)
		{
			Packet.Write(output, (byte)PacketType.SSH_MSG_USERAUTH_GSSAPI_ERRTOK);
			Packet.Write(output, _errorToken, false);
		}

		public byte[] ErrorToken
		{
			get { return _errorToken; }
		}

		public UserAuthGssApiErrorToken(byte[] errorToken)
		{
			// The token array is stored as given, without a copy.
			_errorToken = errorToken;
		}

		public UserAuthGssApiErrorToken(byte[] buffer, int offset, int count)
		{
			// ASCII is passed only because the parser needs an encoding; this message has no text
			// fields to decode.
			PacketParser packet = new PacketParser(buffer, offset, count, EncodingTools.ASCII);

			byte type = packet.ReadByte();
			if (type != (byte)PacketType.SSH_MSG_USERAUTH_GSSAPI_ERRTOK)
			{
				throw new SshException(SshDisconnectReason.ProtocolError, StringUtil.Format("Unexpected packet {0}.", type));
			}

			_errorToken = packet.ReadBytes();
		}
	}
}
