/*
 * Parses an authentication failure reply into the methods that may continue and a flag saying
 * whether the last attempt partly succeeded.
 */
using System.Text;
using SshDisconnectReason = global::Rebex.Net.Internal.SshDisconnectReason;

namespace Rebex.Net
{
	internal class UserAuthFailure : Packet
	{
		private string[] _list;
		private bool _partialSuccess;

		public string[] Authentications { get { return _list; } }
		public bool PartialSuccess { get { return _partialSuccess; } }

		public UserAuthFailure(byte[] buffer, int offset, int count, Encoding encoding)
		{
			PacketParser packet = new PacketParser(buffer, offset, count, encoding);

			byte type = packet.ReadByte();
			if (type != (byte)PacketType.SSH_MSG_USERAUTH_FAILURE)
			{
				throw new SshException(SshDisconnectReason.ProtocolError, StringUtil.Format("Unexpected packet {0}.", type));
			}

			_list = packet.ReadNameList();
			// The name list comes before the boolean on the wire, so it must be read first.
			_partialSuccess = packet.ReadBoolean();
		}
	}
}
