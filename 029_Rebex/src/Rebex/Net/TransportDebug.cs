/*
 * Parses a received SSH debug message, reading the display flag, the message text and the language
 * tag in wire order. Only the message is exposed.
 */
#region Using directives

using System.Text;
using SshDisconnectReason = global::Rebex.Net.Internal.SshDisconnectReason;

#endregion


namespace Rebex.Net
{
	/// <summary>
	/// SSH_MSG_DEBUG (0x04)
	/// </summary>
	internal class TransportDebug : Packet
	{

		public string Message => _message;

		#region Construction

		public TransportDebug(byte[] buffer, int offset, int count, Encoding encoding)
		{

			// parse packet
			PacketParser parser = new PacketParser(buffer, offset, count, encoding);

			// type
			byte type = parser.ReadByte();
			// Any other type byte aborts with a protocol-error SshException.
			if(type != (byte)PacketType.Debug) {
				throw new SshException(SshDisconnectReason.ProtocolError, StringUtil.Format("Unexpected packet {0}.", type));
			}

			// display
			this._display = parser.ReadBoolean();

			// message
			this._message = parser.ReadString();

			// language
			this._language = parser.ReadString();

		}

		#endregion

		#region Fields

		/// <summary>
		/// Parsed to keep the reader aligned with the wire format, but not exposed.
		/// </summary>
		private bool _display;
		private string _message;
		private string _language;

		#endregion


	}
}
