/*
 * Elliptic-curve key-exchange init message that holds the client's public value as a plain byte
 * string, not a multi-precision integer, yet is sent under the SSH_MSG_KEXDH_INIT message type.
 */
using System;
using System.Numerics;

namespace Rebex.Net.Protocols.Ssh.Packets
{
	internal class SSH_MSG_KEXECDH_INIT : SshPacket
	{
		private byte[] _publicDHValue;

		protected override void WriteValue(SshBuffer buf)
		{
			buf.Write(_publicDHValue);
		}

		public SSH_MSG_KEXECDH_INIT(SshBuffer buf) : base(SshMessage.SSH_MSG_KEXDH_INIT)
		{
			try
			{
				_publicDHValue = buf.ReadBinary();
			}
			catch (Exception ex)
			{
				throw new SshException(false, SshDisconnectReason.PROTOCOL_ERROR, cf.cu(28454), ex);
			}
		}

		public SSH_MSG_KEXECDH_INIT(byte[] pubKey) : base(SshMessage.SSH_MSG_KEXDH_INIT)
		{
			_publicDHValue = pubKey;
		}

		public byte[] GetPubKey()
		{
			return _publicDHValue;
		}
	}
}
