/*
 * Parses the server's GSSAPI response, which names the chosen mechanism as an object identifier.
 */
using System.Text;
using Rebex.Security.Cryptography;
using SshDisconnectReason = global::Rebex.Net.Internal.SshDisconnectReason;

namespace Rebex.Net
{
	internal class UserAuthGssApiResponse : Packet
	{
		private ObjectIdentifier _mechanism;

		public ObjectIdentifier Mechanism { get { return _mechanism; } }

		public UserAuthGssApiResponse(byte[] buffer, int offset, int count, Encoding encoding)
		{
			PacketParser packet = new PacketParser(buffer, offset, count, encoding);

			byte type = packet.ReadByte();
			if (type != (byte)PacketType.SSH_MSG_USERAUTH_GSSAPI_RESPONSE)
			{
				throw new SshException(SshDisconnectReason.ProtocolError, StringUtil.Format("Unexpected packet {0}.", type));
			}

			byte[] oid = packet.ReadBytes();
			// The raw bytes are decoded by ObjectIdentifier.Parse only after the type check has
			// passed; only the parsed identifier is kept.
			_mechanism = ObjectIdentifier.Parse(oid);
		}
	}
}
