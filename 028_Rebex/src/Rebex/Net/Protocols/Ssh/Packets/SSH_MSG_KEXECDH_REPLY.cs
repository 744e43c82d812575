/*
 * Elliptic-curve key-exchange reply sent under the SSH_MSG_KEXDH_REPLY type. It carries a host key
 * blob, the server's public value and a signature, all three as length-prefixed byte strings.
 */
using System;

namespace Rebex.Net.Protocols.Ssh.Packets
{
	internal class SSH_MSG_KEXECDH_REPLY : SshPacket
	{
		private byte[] _publicKeyAndCertificate;
		private byte[] _serverDHValue;
		private byte[] _signature;

		protected override void WriteValue(SshBuffer buf)
		{
			buf.Write(_publicKeyAndCertificate);
			buf.Write(_serverDHValue);
			buf.Write(_signature);
		}

		public SSH_MSG_KEXECDH_REPLY(SshBuffer buf) : base(SshMessage.SSH_MSG_KEXDH_REPLY)
		{
			try
			{
				_publicKeyAndCertificate = buf.ReadBinary();
				// Unlike in SshKexReplyPacket, the server value is read with ReadBinary, not
				// ReadMPInt, so no multi-precision integer decoding is applied.
				_serverDHValue = buf.ReadBinary();
				_signature = buf.ReadBinary();
			}
			catch (Exception ex)
			{
				throw new SshException(false, SshDisconnectReason.PROTOCOL_ERROR, cf.cu(28454), ex);
			}
		}

		public SSH_MSG_KEXECDH_REPLY(byte[] publicKeyAndCert, byte[] serverDHValue, byte[] signature)
			: base(SshMessage.SSH_MSG_KEXDH_REPLY)
		{
			_publicKeyAndCertificate = publicKeyAndCert;
			_serverDHValue = serverDHValue;
			_signature = signature;
		}

		public byte[] GetServerDHValue() => _serverDHValue;
		public byte[] GetSignature() => _signature;
		public byte[] GetPubKeyAndCert() => _publicKeyAndCertificate;
	}
}
