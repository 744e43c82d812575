/*
 * Builds or parses a service-accept message, whose only content is the accepted service name.
 */
#region Using directives

using System.Text;
using Rebex;
using Rebex.IO;
using Rebex.Security.Cryptography;
using SshDisconnectReason = global::Rebex.Net.Internal.SshDisconnectReason;

#endregion

namespace Rebex.Net
{
	/// <summary>
	/// SSH_MSG_SERVICE_ACCEPT (0x06)
	/// </summary>
	internal class TransportServiceAccept : Packet
	{

		#region Construction

		public TransportServiceAccept(string name)
		{
			// Stored as given and written with the stream's encoding; nothing checks it against
			// the requested name here.
			this._name = name;
		}

		public TransportServiceAccept(byte[] buffer, int offset, int count, Encoding encoding)
		{

			// parse packet
			PacketParser parser = new PacketParser(buffer, offset, count, encoding);

			// type
			byte type = parser.ReadByte();
			// Rejects any other message type with a protocol-error SshException before the name is
			// read.
			if(type != (byte)PacketType.ServiceAccept) {
				throw new SshException(SshDisconnectReason.ProtocolError, StringUtil.Format("Unexpected packet {0}.", type));
			}

			// name
			this._name = parser.ReadString();

		}

		#endregion

		/// <summary>
		/// Serializes object into stream as a SSH packet.
		/// </summary>
		/// <param name="output">Destination.</param>
		public override void Write(EnhancedMemoryStream output)
		{

			// type         
			Write(output, (byte)PacketType.ServiceAccept);

			// name         
			Write(output, _name);
		}

		#region Fields

		/// <summary>
		/// Set only by the constructors and read only by Write.
		/// </summary>
		private string _name;

		#endregion

	}

}
