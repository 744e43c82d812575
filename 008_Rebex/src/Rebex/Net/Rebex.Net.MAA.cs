/*
 * Builds the SFTP readdir request for an open directory handle. HG writes type byte 12, then the
 * request id and the handle. Each request asks the server for the next batch of entries.
 */
using System.Globalization;

namespace Rebex.Net
{
	internal class MAA : ADA
	{
		private uint requestId;

		private byte[] handle;

		public MAA(uint requestId, byte[] handle)
		{
			this.requestId = requestId;
			this.handle = handle;
		}

		public override void HG(DDA writer)
		{
			ADA.HG(writer, (byte)12);
			ADA.HG(writer, requestId);
			ADA.HG(writer, handle, false);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_READDIR ({0}, 0x{1})", requestId, ADA.LG(handle));
		}
	}
}
