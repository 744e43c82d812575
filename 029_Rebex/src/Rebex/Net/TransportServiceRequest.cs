/*
 * Builds or parses a service-request message, whose only content is the requested service name.
 * The name is written with the output stream's encoding.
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
	/// SSH_MSG_SERVICE_REQUEST (0x05)
	/// </summary>
	internal class TransportServiceRequest : Packet
	{

		#region Construction

		public TransportServiceRequest(string name)
		{
			// The name is not checked here; a null value is passed straight on to Write when the
			// packet is serialized.
			_name = name;
		}

		public TransportServiceRequest(byte[] buffer, int offset, int count, Encoding encoding)
		{

			// parse packet
			PacketParser parser = new PacketParser(buffer, offset, count, encoding);

			// type
			byte type = parser.ReadByte();
			// Rejects any other message type with a protocol-error SshException before the name is
			// read.
			if(type != (byte)PacketType.ServiceRequest) {
				throw new SshException(SshDisconnectReason.ProtocolError, StringUtil.Format("Unexpected packet {0}.", type));
			}

			// name
			this._name = parser.ReadString();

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
			Write(output, (byte)PacketType.ServiceRequest);

			// name         
			Write(output, _name);

		}

		#endregion

		#region Fields

		/// <summary>
		/// Set only by the constructors and serialized unchanged by Write.
		/// </summary>
		private string _name;

		#endregion

	}

}
