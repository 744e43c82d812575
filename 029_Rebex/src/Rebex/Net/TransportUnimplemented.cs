/*
 * Builds or parses an unimplemented message, which names by sequence number a packet the sender
 * did not recognize.
 */
#region Using directives

using System.Text;
using Rebex.IO;
using SshDisconnectReason = global::Rebex.Net.Internal.SshDisconnectReason;

#endregion


namespace Rebex.Net
{
	/// <summary>
	/// SSH_MSG_UNIMPLEMENTED (0x03)
	/// </summary>
	internal class TransportUnimplemented : Packet
	{

		#region Construction

		/// <summary>
		/// The argument is the sequence number of the packet being rejected, not of this reply.
		/// </summary>
		public TransportUnimplemented(int sequenceNumber)
		{
			_sequenceNumber = sequenceNumber;
		}

		public TransportUnimplemented(byte[] buffer, int offset, int count, Encoding encoding)
		{

			// parse packet
			PacketParser parser = new PacketParser(buffer, offset, count, encoding);

			// type
			byte type = parser.ReadByte();
			// Rejects any other message type with a protocol-error SshException before the number
			// is read.
			if(type != (byte)PacketType.Unimplemented) {
				throw new SshException(SshDisconnectReason.ProtocolError, StringUtil.Format("Unexpected packet {0}.", type));
			}

			// _sequenceNumber
			this._sequenceNumber = parser.ReadInt32();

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
			Write(output, (byte)PacketType.Unimplemented);

			// _sequenceNumber          
			Write(output, (long)_sequenceNumber);
		}

		#endregion

		#region Fields

		/// <summary>
		/// Held as a signed int, the type read by ReadInt32, and widened to long only when written.
		/// </summary>
		private int _sequenceNumber;

		#endregion

	}

}
