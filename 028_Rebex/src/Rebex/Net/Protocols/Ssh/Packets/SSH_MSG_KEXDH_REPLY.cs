/*
 * Defines SshKexReplyPacket, which carries the server's public key with any certificate, the
 * server's key-exchange value and a signature, and the SSH_MSG_KEXDH_REPLY message built on it.
 * The key blob and the signature are length-prefixed byte strings, while the server value is a
 * multi-precision integer. Parsing and writing use the same order.
 */
using System;
using System.Numerics;

namespace Rebex.Net.Protocols.Ssh.Packets
{
	internal abstract class SshKexReplyPacket : SshPacket
	{
		private byte[] _publicKeyAndCertificate;
		private byte[] _serverDHValue;
		private byte[] _signature;

		protected override void WriteValue(SshBuffer buf)
		{
			buf.Write(_publicKeyAndCertificate);
			buf.WriteMPInt(_serverDHValue);
			buf.Write(_signature);
		}

		public SshKexReplyPacket(SshBuffer buf, SshMessage msgId) : base(msgId)
		{
			try
			{
				_publicKeyAndCertificate = buf.ReadBinary();
				_serverDHValue = buf.ReadMPInt();
				// If any read fails, the constructor throws a protocol error, so no partly filled
				// packet is returned.
				_signature = buf.ReadBinary();
			}
			catch (Exception ex)
			{
				throw new SshException(false, SshDisconnectReason.PROTOCOL_ERROR, cf.cu(28454), ex);
			}
		}

		public SshKexReplyPacket(byte[] publicKeyAndCert, byte[] serverDHValue, byte[] signature, SshMessage msgId)
			: base(msgId)
		{
			_publicKeyAndCertificate = publicKeyAndCert;
			_serverDHValue = serverDHValue;
			_signature = signature;
		}

		public byte[] PublicKeyAndCertificate => _publicKeyAndCertificate;
		public byte[] ServerDHValue => _serverDHValue;
		public byte[] Signature => _signature;
	}

	internal class SSH_MSG_KEXDH_REPLY : SshKexReplyPacket
	{
		public SSH_MSG_KEXDH_REPLY(SshBuffer buf) : base(buf, SshMessage.SSH_MSG_KEXDH_REPLY)
		{
		}

		public SSH_MSG_KEXDH_REPLY(byte[] publicKeyAndCert, byte[] serverDHValue, byte[] signature)
			: base(publicKeyAndCert, serverDHValue, signature, SshMessage.SSH_MSG_KEXDH_REPLY)
		{
		}
	}
}
