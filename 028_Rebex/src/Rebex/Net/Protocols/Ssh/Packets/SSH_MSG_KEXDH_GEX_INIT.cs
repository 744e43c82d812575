/*
 * Group-exchange init message that reuses SshKexValuePacket's single multi-precision public value
 * under its own message type.
 */
namespace Rebex.Net.Protocols.Ssh.Packets
{
	internal class SSH_MSG_KEXDH_GEX_INIT : SshKexValuePacket
	{
		public SSH_MSG_KEXDH_GEX_INIT(SshBuffer buf) : base(buf, SshMessage.SSH_MSG_KEXDH_GEX_INIT)
		{
		}

		public SSH_MSG_KEXDH_GEX_INIT(byte[] pubKey) : base(pubKey, SshMessage.SSH_MSG_KEXDH_GEX_INIT)
		{
		}
	}
}
