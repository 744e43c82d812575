/*
 * Parses the ECDH key exchange reply into three byte strings, read in this order: the host key
 * blob, the server's ephemeral public key and the signature. The protected constructor takes the
 * expected message type, so a derived type can parse the same layout under another type. The
 * public constructor fixes the type to SSH_MSG_KEX_ECDH_REPLY.
 */
using System.Text;
using SshDisconnectReason = global::Rebex.Net.Internal.SshDisconnectReason;

namespace Rebex.Net
{
	internal class TransportKexEcdhReply : Packet
	{
		private byte[] _key;
		private byte[] _q_s;
		private byte[] _signature;

		/// <summary>
		/// This returns the second string read, the ephemeral key; GetKey returns the first. All
		/// three getters return the stored arrays themselves.
		/// </summary>
		public byte[] GetPublicKey()
		{
			return _q_s;
		}

		public byte[] GetRawSignature()
		{
			return _signature;
		}

		public byte[] GetKey()
		{
			return _key;
		}

		protected TransportKexEcdhReply(byte[] buffer, int offset, int count, PacketType expectedType, Encoding encoding)
		{
			PacketParser packet = new PacketParser(buffer, offset, count, encoding);

			byte type = packet.ReadByte();
			if (type != (byte)expectedType)
			{
				throw new SshException(SshDisconnectReason.ProtocolError, StringUtil.Format("Unexpected packet {0}.", type));
			}

			_key = packet.ReadBytes();
			_q_s = packet.ReadBytes();
			_signature = packet.ReadBytes();
		}

		public TransportKexEcdhReply(byte[] buffer, int offset, int count, Encoding encoding)
			: this(buffer, offset, count, PacketType.SSH_MSG_KEX_ECDH_REPLY, encoding)
		{
		}
	}
}
