/*
 * Parses an SSH_FXP_HANDLE reply from a byte range. It checks the type byte, then reads the
 * request id and the handle bytes. ToString formats both for logging, with the handle shown as
 * hex.
 */
using System;
using System.Text;

namespace Rebex.Net.SftpCore
{
	internal class Handle : AbstractPacket
	{
		private uint requestId;
		private byte[] handle;

		public uint RequestId
		{
			get { return requestId; }
		}

		public byte[] Handle_
		{
			get { return handle; }
		}

		public Handle(byte[] buf, int ofs, int len, Encoding encoding)
		{
			var data = new RawDataReader(buf, ofs, len, encoding);

			var ptype = data.ReadByte();
			if (ptype != (int)PacketType.SSH_FXP_HANDLE) throw new InvalidOperationException("Invalid message.");

			requestId = data.ReadUint32();
			handle = data.ReadBytes();
		}

		public override string ToString()
		{
			return String.Format("SSH_FXP_HANDLE ({0}, 0x{1})", requestId, ToHex(handle));
		}
	}
}
