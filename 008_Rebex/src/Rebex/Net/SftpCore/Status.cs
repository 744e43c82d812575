/*
 * Parses an SSH_FXP_STATUS reply. After checking the type byte, it reads the request id, the
 * status code and an optional description. The channel uses the code to decide between null
 * results and exceptions, and ToString formats all three for logging.
 */
using System;
using System.Text;

namespace Rebex.Net.SftpCore
{
	internal class Status : AbstractPacket
	{
		private uint requestId;
		private uint code;
		private string description;

		public uint RequestId
		{
			get { return requestId; }
		}

		public uint Code
		{
			get { return code; }
		}

		public string Description
		{
			get { return description; }
		}

		public Status(byte[] buf, int ofs, int len, Encoding encoding)
		{
			var data = new RawDataReader(buf, ofs, len, encoding);

			var ptype = data.ReadByte();
			if (ptype != (int)PacketType.SSH_FXP_STATUS) throw new InvalidOperationException("Invalid message.");

			requestId = data.ReadUint32();
			code = data.ReadUint32();
			// The message may be missing; when no bytes remain, the description becomes an empty
			// string rather than null.
			if (data.AvailableBytes > 0)
				description = data.ReadString();
			else
				description = "";
		}

		public override string ToString()
		{
			return String.Format("SSH_FXP_STATUS ({0}, {1}, '{2}')", requestId, code, description);
		}
	}
}
