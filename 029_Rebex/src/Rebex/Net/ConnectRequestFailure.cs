/*
 * Represents the global request failure reply, which has no fields beyond its type byte. The
 * parsing constructor only checks that type. The empty constructor builds an instance for Write.
 */
using Rebex.IO;
using Rebex.Net;
using System.Text;
using SshDisconnectReason = global::Rebex.Net.Internal.SshDisconnectReason;

namespace Rebex.Net
{
	internal class ConnectRequestFailure : Packet
	{
		public override void Write(EnhancedMemoryStream output)
		{
			Packet.Write(output, (byte)PacketType.SSH_MSG_REQUEST_FAILURE);
		}

		public ConnectRequestFailure(byte[] buffer, int offset, int count, Encoding encoding)
		{
			PacketParser packet = new PacketParser(buffer, offset, count, encoding);

			byte type = packet.ReadByte();
			// Any other first byte raises a protocol error; bytes after the type are not read.
			if (type != (byte)PacketType.SSH_MSG_REQUEST_FAILURE)
			{
				throw new SshException(SshDisconnectReason.ProtocolError, StringUtil.Format("Unexpected packet {0}.", type));
			}

		}

        public ConnectRequestFailure()
        {
        }
	}
}
