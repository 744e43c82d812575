/*
 * Represents a GSSAPI error message holding major and minor status codes, a message and a language
 * tag. It is either built for sending or parsed from a received buffer. Only the message is
 * exposed.
 */
using System.Text;
using Rebex.IO;
using SshDisconnectReason = global::Rebex.Net.Internal.SshDisconnectReason;

namespace Rebex.Net
{
	internal class UserAuthGssApiError : Packet
	{
		private int _major;
		private int _minor;
		private string _message;
		private string _language;

		public override void Write(EnhancedMemoryStream output)
		{
			Packet.Write(output, (byte)PacketType.SSH_MSG_USERAUTH_GSSAPI_ERROR);
			// The status codes are stored as int but written as unsigned 32-bit values. The cast
			// keeps the bit pattern, so -1 goes out as 0xFFFFFFFF.
			Packet.Write(output, (uint)_major);
			Packet.Write(output, (uint)_minor);
			Packet.Write(output, _message);
			Packet.Write(output, _language);
		}

		public string Message
		{
			get { return _message; }
		}

		public UserAuthGssApiError(int majorStatus, int minorStatus, string message)
		{
			_major = majorStatus;
			_minor = minorStatus;
			_message = message;
			// Locally built errors carry an empty language tag.
			_language = "";
		}

		public UserAuthGssApiError(byte[] buffer, int offset, int count, Encoding encoding)
		{
			PacketParser packet = new PacketParser(buffer, offset, count, encoding);

			byte type = packet.ReadByte();
			if (type != (byte)PacketType.SSH_MSG_USERAUTH_GSSAPI_ERROR)
			{
				throw new SshException(SshDisconnectReason.ProtocolError, StringUtil.Format("Unexpected packet {0}.", type));
			}

			// The codes are read back in the same order they are written: major first, then minor.
			_major = (int)packet.ReadInt32();
			_minor = (int)packet.ReadInt32();
			_message = packet.ReadString();
			_language = packet.ReadString();
		}
	}
}
