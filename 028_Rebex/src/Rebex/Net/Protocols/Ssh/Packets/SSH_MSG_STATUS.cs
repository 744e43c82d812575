/*
 * Represents a status message: a code, a sub-code and a description. It is either parsed from a
 * buffer or built for sending, and an empty language tag is written after the description.
 */
using System;

namespace Rebex.Net.Protocols.Ssh.Packets
{
	internal class SSH_MSG_STATUS : SshPacket
	{
		private int _code;
		private int _subCode;
		private string _description;

		protected override void WriteValue(SshBuffer buf)
		{
			buf.Write(_code);
			buf.Write(_subCode);
			buf.Write(_description);
			buf.Write("");	// no language tag
		}

		public SSH_MSG_STATUS(SshBuffer buf) : base(SshMessage.SSH_MSG_STATUS)
		{
			try
			{
				_code = buf.ReadInt32();
				_subCode = buf.ReadInt32();
				_description = buf.ReadString();
				buf.ReadString(); // ignore language tag
			}
			catch (Exception ex)
			{
				throw new SshException(false, SshDisconnectReason.PROTOCOL_ERROR, cf.cu(28454), ex);
			}
		}

		public SSH_MSG_STATUS(int code, int subCode, string description) : base(SshMessage.SSH_MSG_STATUS)
		{
			_code = code;
			_subCode = subCode;
			_description = description;
		}

		public int Code => _code;
		public int SubCode => _subCode;
		public string Description => _description;

		public override string ToString()
		{
			// Trailing spaces and periods are trimmed so the appended codes follow the text
			// directly; for example, "Done. " becomes "Done" before the code and sub-code are
			// added between fixed text pieces.
			string text = _description.TrimEnd(' ', '.');
			text = text + cf.cu(21770) + _code.ToString() + ")" + _subCode.ToString() + cf.cu(21768);
			return text;
		}
	}
}
