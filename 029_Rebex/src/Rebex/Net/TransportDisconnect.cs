/*
 * Builds a disconnect message to send, or parses a received one. It keeps the numeric reason
 * exactly as sent and exposes it as a bounded enum.
 */
#region Using directives

using System;
using System.Text;
using Rebex.IO;

#endregion

namespace Rebex.Net
{
	/// <summary>
	/// SSH_MSG_DISCONNECT (0x01)
	/// </summary>
	internal class TransportDisconnect : Packet
	{

		#region Construction

		public TransportDisconnect(uint reason, string description)
		{
			_reason = reason;
			// Trailing periods are stripped, so "Closed." is stored as "Closed"; a null
			// description throws here.
			_description = description.TrimEnd('.');
			// Outgoing messages always carry an empty language tag.
			_language = "";
		}

		public TransportDisconnect(byte[] buffer, int offset, int count, Encoding encoding)
		{

			// parse packet
			PacketParser parser = new PacketParser(buffer, offset, count, encoding);

			// type
			byte type = parser.ReadByte();
			if(type != (byte)PacketType.Disconnect) {
				throw new SshException(SshDisconnectReason.ProtocolError, StringUtil.Format("Unexpected packet {0}.", type));
			}

			// reason
			this._reason = parser.ReadUInt32();

			// description
			this._description = parser.ReadString();

			// language
			this._language = parser.ReadString();

		}

		#endregion

		#region Write

		/// <summary>
		/// Serializes object into stream as a SSH packet.
		/// </summary>
		/// <param name="output">Destination.</param>
		public override void Write(EnhancedMemoryStream output)
		{

			// type            
			Write(output, (byte)PacketType.Disconnect);

			// reason          
			Write(output, _reason);

			// description           
			Write(output, _description);

			// language          
			Write(output, _language);

		}

		#endregion

		#region Properties

		/// <summary>
		/// Codes 1 through 15 map onto SshDisconnectReason; 0 or an unknown code such as 42 becomes
		/// Unknown rather than an undefined enum value.
		/// </summary>
		public SshDisconnectReason Reason => _reason >= 1 && _reason <= 15 ? (SshDisconnectReason)_reason : SshDisconnectReason.Unknown;

		public string Description => _description;

		#endregion

		#region Fields

		/// <summary>
		/// The raw code is kept as received, so Write sends back exactly what was parsed.
		/// </summary>
		private uint _reason;
		private string _description;
		private string _language;

		#endregion

	}

}
