/*
 * Group-exchange reply that reuses SshKexReplyPacket's host key, server value and signature
 * layout, and differs only in the message type it carries.
 */
using System.Numerics;

namespace Rebex.Net.Protocols.Ssh.Packets
{
	internal class SSH_MSG_KEXDH_GEX_REPLY : SshKexReplyPacket
	{
		public SSH_MSG_KEXDH_GEX_REPLY(SshBuffer buf) : base(buf, SshMessage.SSH_MSG_KEXDH_GEX_REPLY)
		{
		}

		public SSH_MSG_KEXDH_GEX_REPLY(byte[] publicKeyAndCert, byte[] serverDHValue, byte[] signature)
			: base(publicKeyAndCert, serverDHValue, signature, SshMessage.SSH_MSG_KEXDH_GEX_REPLY)
		{
		}
	}
}
