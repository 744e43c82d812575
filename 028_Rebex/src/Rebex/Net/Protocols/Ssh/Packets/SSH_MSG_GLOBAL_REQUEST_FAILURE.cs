/*
 * Builds an outgoing request-failure reply, which has no body beyond its message-type byte.
 */
using Rebex.Net.Protocols.Ssh.Packets;

namespace Rebex.Net.Protocols.Ssh.Packets
{
	internal class SSH_MSG_GLOBAL_REQUEST_FAILURE : SshPacket
	{
		protected override void WriteValue(SshBuffer buf)
		{
		}

		public SSH_MSG_GLOBAL_REQUEST_FAILURE() : base(SshMessage.SSH_MSG_REQUEST_FAILURE)
		{
		}
	}
}
