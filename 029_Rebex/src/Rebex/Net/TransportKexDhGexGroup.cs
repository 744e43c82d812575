/*
 * Parses the server's Diffie-Hellman group-exchange reply, which carries the prime p followed by
 * the generator g as length-prefixed byte strings.
 */
#region Using directives

using System.Text;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Cryptography;
using SshDisconnectReason = global::Rebex.Net.Internal.SshDisconnectReason;

#endregion


namespace Rebex.Net
{
	/// <summary>
	/// SSH_MSG_KEX_DH_GEX_GROUP (0x1F)
	/// </summary>
	internal class TransportKexDhGexGroup : Packet
	{

		#region Properties

		/// <summary>
		/// Gets "p".
		/// </summary>
		public byte[] GetP()
		{
			// Returns the stored array itself, so changes made by a caller alter this packet's
			// value.
			return _p;
		}

		/// <summary>
		/// Gets "g".
		/// </summary>
		public byte[] GetG()
		{
			return _g;
		}

		#endregion

		#region Construction
		public TransportKexDhGexGroup(byte[] buffer, int offset, int count, Encoding encoding)
		{
			// parse packet
			PacketParser parser = new PacketParser(buffer, offset, count, encoding);

			// type
			byte type = parser.ReadByte();
			if(type != (byte)PacketType.KexDhGexGroup) {
				throw new SshException(SshDisconnectReason.ProtocolError, StringUtil.Format("Unexpected packet {0}.", type));
			}
			// The read order must stay p then g to match the wire layout.
			this._p = parser.ReadBytes();
			this._g = parser.ReadBytes();
		}
		#endregion

		#region Fields

		private readonly byte[] _p;
		private readonly byte[] _g;

		#endregion

	}
}
