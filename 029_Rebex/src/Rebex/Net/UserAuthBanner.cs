/*
 * Parses a user-authentication banner and cleans the message text into a form that is safe to
 * print.
 */
using System.Text;
using SshDisconnectReason = global::Rebex.Net.Internal.SshDisconnectReason;

namespace Rebex.Net
{
	internal class UserAuthBanner : Packet
	{
		private string _message;

		public string Message { get { return _message; } }

		public UserAuthBanner(byte[] buffer, int offset, int count, Encoding encoding)
		{
			PacketParser packet = new PacketParser(buffer, offset, count, encoding);

			byte type = packet.ReadByte();
			if (type != (byte)PacketType.SSH_MSG_USERAUTH_BANNER)
			{
				throw new SshException(SshDisconnectReason.ProtocolError, StringUtil.Format("Unexpected packet {0}.", type));
			}

			string ms = packet.ReadString();

			StringBuilder sb = new StringBuilder();
			// Every control character below space except newline, and DEL (127), is replaced by a
			// space, so the length stays the same. For example, "Hi\r\n\tyou" becomes "Hi \n you".
			for (int i = 0; i < ms.Length; i++)
			{
				char c = ms[i];

				// only allow printable characters
				if ((c >= ' ' && c != 127) || c == '\n')
					sb.Append(c);
				else
					sb.Append(' ');
			}

			_message = sb.ToString();

			// The language tag is read and then discarded.
			string language_tag = packet.ReadString();
		}
	}
}
