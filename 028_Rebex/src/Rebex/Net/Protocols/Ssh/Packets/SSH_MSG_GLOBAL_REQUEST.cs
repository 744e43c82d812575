/*
 * Represents a received global request: the name and want-reply flag are parsed, and the data
 * after them is kept as a byte array.
 */
using System;

namespace Rebex.Net.Protocols.Ssh.Packets
{
	internal class SSH_MSG_GLOBAL_REQUEST : SshPacket
	{
		private string _requestName;
		private bool _wantReply;
		private byte[] _data;

		protected override void WriteValue(SshBuffer buf)
		{
			buf.Write(_requestName);
			buf.Write(_wantReply);
			buf.WriteFromBinary(_data);
		}

		public string RequestName => _requestName;
		public bool WantReply => _wantReply;

		public SshBuffer GetData()
		{
			// Each call wraps the stored bytes in a new SshBuffer, so callers don't share a read
			// position.
			return new SshBuffer(_data);
		}

		public SSH_MSG_GLOBAL_REQUEST(SshBuffer buf) : base(SshMessage.SSH_MSG_GLOBAL_REQUEST)
		{
			try
			{
				_requestName = buf.ReadString();
				_wantReply = buf.ReadBool();
				_data = buf.ReadAsBinaryBytes();
			}
			catch (Exception ex)
			{
				throw new SshException(false, SshDisconnectReason.PROTOCOL_ERROR, cf.cu(28454), ex);
			}
		}
	}
}
