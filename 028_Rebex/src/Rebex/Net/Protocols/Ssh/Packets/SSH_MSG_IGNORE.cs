/*
 * Represents an ignore message carrying opaque data, taken from a received buffer, a byte array or
 * a UTF-8-encoded string.
 */
using System;
using System.Text;

namespace Rebex.Net.Protocols.Ssh.Packets
{
	internal class SSH_MSG_IGNORE : SshPacket
	{
		private readonly byte[] _data;

		protected override void WriteValue(SshBuffer buf)
		{
			if (_data != null)
			{
				buf.Write(_data);
				return;
			}
			// With no data, a single zero integer is written in place of the data.
			buf.Write(0);
		}

		public SSH_MSG_IGNORE(SshBuffer buf) : base(SshMessage.SSH_MSG_IGNORE)
		{
			try
			{
				_data = buf.ReadBinary();
			}
			catch (Exception ex)
			{
				throw new SshException(false, SshDisconnectReason.PROTOCOL_ERROR, cf.cu(28454), ex);
			}
		}

		public SSH_MSG_IGNORE(byte[] data) : base(SshMessage.SSH_MSG_IGNORE)
		{
			_data = data;
		}

		public SSH_MSG_IGNORE(string data) : base(SshMessage.SSH_MSG_IGNORE)
		{
			_data = Encoding.UTF8.GetBytes(data);
		}
	}
}
