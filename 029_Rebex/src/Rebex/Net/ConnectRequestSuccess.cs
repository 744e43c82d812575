/*
 * Parses a global request success reply whose body depends on the kind of request it answers, and
 * exposes the parsed values as an object array. The reply does not say which request it answers,
 * so the caller must pass that kind.
 */
using System;
using Rebex.IO;
using Rebex.Net;
using System.Text;
using SshDisconnectReason = global::Rebex.Net.Internal.SshDisconnectReason;

namespace Rebex.Net
{
	internal class ConnectRequestSuccess : Packet
	{
		private object[] _arguments;
		public object[] Arguments { get { return _arguments; } }

		public override void Write(EnhancedMemoryStream output)
		{
			Packet.Write(output, (byte)PacketType.SSH_MSG_REQUEST_SUCCESS);
			Packet.Write(output, _arguments);
		}

		public ConnectRequestSuccess(byte[] buffer, int offset, int count, Encoding encoding, GlobalRequestKind kind)
		{
			PacketParser packet = new PacketParser(buffer, offset, count, encoding);

			byte type = packet.ReadByte();
			if (type != (byte)PacketType.SSH_MSG_REQUEST_SUCCESS)
			{
				throw new SshException(SshDisconnectReason.ProtocolError, StringUtil.Format("Unexpected packet {0}.", type));
			}

			// General replies and forwarding replies without a port yield an empty array. A
			// forwarding reply with a port yields one element, the port, boxed as a uint. Any
			// other kind throws NotSupportedException.
			switch (kind)
			{
				case GlobalRequestKind.General:
				case GlobalRequestKind.TcpForwardWithoutPort:
					_arguments = new object[0];
					break;

				case GlobalRequestKind.TcpForwardWithPort:
					_arguments = new object[1];
					_arguments[0] = packet.ReadUInt32();
					break;

				default:
					throw new NotSupportedException();
			}

		}

        public ConnectRequestSuccess()
        {
        }
	}
}
