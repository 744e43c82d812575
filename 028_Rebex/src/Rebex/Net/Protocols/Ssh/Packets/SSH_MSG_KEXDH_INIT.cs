/*
 * Defines SshKexValuePacket, a packet that holds one public key-exchange value as a
 * multi-precision integer, and the SSH_MSG_KEXDH_INIT message built on it.
 */
using System;
using System.Numerics;

namespace Rebex.Net.Protocols.Ssh.Packets
{
	internal abstract class SshKexValuePacket : SshPacket
	{
		private byte[] _publicDHValue;

		protected override void WriteValue(SshBuffer buf)
		{
			buf.WriteMPInt(_publicDHValue);
		}

		protected virtual void ReadValue(SshBuffer buf)
		{
			try
			{
				_publicDHValue = buf.ReadMPInt();
			}
			catch (Exception ex)
			{
				throw new SshException(false, SshDisconnectReason.PROTOCOL_ERROR, cf.cu(28454), ex);
			}
		}

		public SshKexValuePacket(SshBuffer buf, SshMessage msgId) : base(msgId)
		{
			// ReadValue is virtual and is called from this constructor, so a subclass override
			// runs before the subclass constructor's own body and can read extra fields first.
			ReadValue(buf);
		}

		public SshKexValuePacket(byte[] pubKey, SshMessage msgId) : base(msgId)
		{
			_publicDHValue = pubKey;
		}

		public byte[] PublicDHValue => _publicDHValue;
	}

	internal class SSH_MSG_KEXDH_INIT : SshKexValuePacket
	{
		public SSH_MSG_KEXDH_INIT(SshBuffer buf) : base(buf, SshMessage.SSH_MSG_KEXDH_INIT)
		{
		}

		public SSH_MSG_KEXDH_INIT(byte[] pubKey) : base(pubKey, SshMessage.SSH_MSG_KEXDH_INIT)
		{
		}
	}
}
