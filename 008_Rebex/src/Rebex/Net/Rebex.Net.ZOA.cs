/*
 * Builds the SFTP close request for a handle. HG writes type byte 4, then the request id and the
 * handle, and ToString shows the handle after a 0x prefix.
 */
using System.Globalization;

namespace Rebex.Net
{
	internal class ZOA : ADA
	{
		private uint requestId;

		private byte[] handle;

		public ZOA(uint requestId, byte[] handle)
		{
			this.requestId = requestId;
			this.handle = handle;
		}

		public override void HG(DDA writer)
		{
			ADA.HG(writer, (byte)4);
			ADA.HG(writer, requestId);
			ADA.HG(writer, handle, false);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_CLOSE ({0}, 0x{1})", requestId, ADA.LG(handle));
		}
	}
}
