/*
 * Builds the SFTP write request. HG writes type byte 6, the request id, the handle and the file
 * offset, then dataLength bytes of data starting at dataOffset.
 */
using System.Globalization;

namespace Rebex.Net
{
	internal class OOA : ADA
	{
		private uint requestId;

		private byte[] handle;

		private long position;

		private byte[] data;

		private int dataOffset;

		private int dataLength;

		public OOA(uint requestId, byte[] handle, long position, byte[] data, int dataOffset, int dataLength)
		{
			this.requestId = requestId;
			this.handle = handle;
			this.position = position;
			// Only the array reference is kept, and it is read when HG runs, so the caller must
			// leave those bytes unchanged until then.
			this.data = data;
			this.dataOffset = dataOffset;
			this.dataLength = dataLength;
		}

		public override void HG(DDA writer)
		{
			ADA.HG(writer, (byte)6);
			ADA.HG(writer, requestId);
			ADA.HG(writer, handle, false);
			ADA.HG(writer, position);
			ADA.HG(writer, data, dataOffset, dataLength, false);
		}

		public override string ToString()
		{
			// The suffix makes the byte count read correctly: 1 prints "1 byte", while 0 or 2
			// print "bytes".
			return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_WRITE ({0}, 0x{1}, {2}, {3} byte{4})", requestId, ADA.LG(handle), position, dataLength, (dataLength != 1) ? "s" : "");
		}
	}
}
