/*
 * Builds the SFTP read request from a request id, an open file handle, a byte offset and a length.
 * HG writes them in that order after type byte 5, and ToString gives a log line that shows the
 * handle after a 0x prefix.
 */
using System.Globalization;

namespace Rebex.Net
{
	internal class AOA : ADA
	{
		private uint requestId;

		private byte[] handle;

		private long position;

		private uint length;

		public AOA(uint requestId, byte[] handle, long position, int length)
		{
			this.requestId = requestId;
			this.handle = handle;
			this.position = position;
			// The int length is cast unchecked to uint, so a negative value such as -1 becomes
			// 4294967295.
			this.length = (uint)length;
		}

		public override void HG(DDA writer)
		{
			ADA.HG(writer, (byte)5);
			ADA.HG(writer, requestId);
			ADA.HG(writer, handle, false);
			ADA.HG(writer, position);
			ADA.HG(writer, length);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_READ ({0}, 0x{1}, {2}, {3})", requestId, ADA.LG(handle), position, length);
		}
	}
}
