/*
 * Messages of the KEXGSS family, which reuse the numeric types of the plain Diffie-Hellman
 * messages: init goes under SSH_MSG_KEXDH_INIT, continue under SSH_MSG_KEXDH_REPLY, complete under
 * SSH_MSG_KEXDH_GEX_INIT and host key under SSH_MSG_KEXDH_GEX_REPLY. The init message extends
 * SshKexValuePacket, overriding ReadValue and WriteValue to place a token before the public value.
 * The complete message is only built for sending and ends with a boolean that says whether a token
 * follows.
 */
using System;

namespace Rebex.Net.Protocols.Ssh.Packets
{
	internal class SSH_MSG_KEXGSS_INIT : SshKexValuePacket
	{
		private byte[] _token;

		protected override void WriteValue(SshBuffer buf)
		{
			buf.Write(_token);
			base.WriteValue(buf);
		}

		protected override void ReadValue(SshBuffer buf)
		{
			try
			{
				// This override is called from the base constructor, so the token is read before
				// the init message's own constructor body runs.
				_token = buf.ReadBinary();
			}
			catch (Exception ex)
			{
				throw new SshException(false, SshDisconnectReason.PROTOCOL_ERROR, cf.cu(28454), ex);
			}
			// A failed token read raises its own protocol error; only after the token is read does
			// the base read the public value.
			base.ReadValue(buf);
		}

		public SSH_MSG_KEXGSS_INIT(SshBuffer buf) : base(buf, SshMessage.SSH_MSG_KEXDH_INIT)
		{
		}

		public byte[] Token => _token;
	}

	internal class SSH_MSG_KEXGSS_CONTINUE : SshPacket
	{
		private readonly byte[] _token;

		protected override void WriteValue(SshBuffer buf)
		{
			buf.Write(_token);
		}

		public SSH_MSG_KEXGSS_CONTINUE(byte[] token) : base(SshMessage.SSH_MSG_KEXDH_REPLY)
		{
			_token = token;
		}

		public SSH_MSG_KEXGSS_CONTINUE(SshBuffer buf) : base(SshMessage.SSH_MSG_KEXDH_REPLY)
		{
			try
			{
				_token = buf.ReadBinary();
			}
			catch (Exception ex)
			{
				throw new SshException(false, SshDisconnectReason.PROTOCOL_ERROR, cf.cu(28454), ex);
			}
		}

		public byte[] Token => _token;
	}

	internal class SSH_MSG_KEXGSS_COMPLETE : SshPacket
	{
		private byte[] _serverDHValue;
		private byte[] _mic;
		private byte[] _token;

		protected override void WriteValue(SshBuffer buf)
		{
			buf.WriteMPInt(_serverDHValue);
			buf.Write(_mic);
			// A null token writes false and no token bytes; otherwise true is written, then the
			// token.
			if (_token != null)
			{
				buf.Write(true);
				buf.Write(_token);
			}
			else
			{
				buf.Write(false);
			}
		}

		public SSH_MSG_KEXGSS_COMPLETE(byte[] serverDHValue, byte[] mic, byte[] token) : base(SshMessage.SSH_MSG_KEXDH_GEX_INIT)
		{
			_serverDHValue = serverDHValue;
			_mic = mic;
			_token = token;
		}

		public byte[] ServerDHValue => _serverDHValue;
		public byte[] Mic => _mic;
		public byte[] Token => _token;
	}

	internal class SSH_MSG_KEXGSS_HOSTKEY : SshPacket
	{
		private byte[] _hostKey;

		protected override void WriteValue(SshBuffer buf)
		{
			buf.Write(_hostKey);
		}

		public SSH_MSG_KEXGSS_HOSTKEY(SshBuffer buf) : base(SshMessage.SSH_MSG_KEXDH_GEX_REPLY)
		{
			try
			{
				_hostKey = buf.ReadBinary();
			}
			catch (Exception ex)
			{
				throw new SshException(false, SshDisconnectReason.PROTOCOL_ERROR, cf.cu(28454), ex);
			}
		}

		public SSH_MSG_KEXGSS_HOSTKEY(byte[] hostKey) : base(SshMessage.SSH_MSG_KEXDH_GEX_REPLY)
		{
			_hostKey = hostKey;
		}

		public byte[] HostKey => _hostKey;
	}
}
