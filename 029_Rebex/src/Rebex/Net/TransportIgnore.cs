/*
 * Represents an SSH ignore message whose payload is opaque bytes. It can be created from data to
 * send, or parsed from a buffer with its type byte checked.
 */
#region Using directives

using System.Text;
using Rebex.IO;
using SshDisconnectReason = global::Rebex.Net.Internal.SshDisconnectReason;

#endregion


namespace Rebex.Net
{
	/// <summary>
	/// SSH_MSG_IGNORE (0x02)
	/// </summary>
	internal class TransportIgnore : Packet
	{

		#region Construction

		public TransportIgnore(byte[] data)
		{
			_data = data;
		}

		public TransportIgnore(byte[] buffer, int offset, int count, Encoding encoding)
		{

			// parse packet
			PacketParser parser = new PacketParser(buffer, offset, count, encoding);

			// type
			byte type = parser.ReadByte();
			if(type != (byte)PacketType.Ignore) {
				throw new SshException(SshDisconnectReason.ProtocolError, StringUtil.Format("Unexpected packet {0}.", type));
			}

			// data
			_data = parser.ReadBytes();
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
			Write(output, (byte)PacketType.Ignore);

			// data         
			if(_data == null) {
				// A null payload goes out as a zero length, the same encoding as an empty string,
				// so receivers cannot tell null from empty.
				Write(output, (uint)0);
				return;
			}
			// write
			Write(output, _data, false);
		}

		#endregion

		/// <summary>
		/// Shared instance with an empty payload; _data is only assigned in constructors, so
		/// reusing it for every send changes nothing.
		/// </summary>
		public static readonly TransportIgnore Empty = new TransportIgnore(new byte[0]);

		#region Fields

		private byte[] _data;

		#endregion

	}
}
