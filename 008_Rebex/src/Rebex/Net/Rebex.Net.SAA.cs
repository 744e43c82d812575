/*
 * Builds the SFTP readlink request. HG writes type byte 19, then the request id and the link path,
 * and ToString shows the path in quotes for logs.
 */
using System.Globalization;

namespace Rebex.Net
{
	internal class SAA : ADA
	{
		private uint requestId;

		private string path;

		public SAA(uint requestId, string path)
		{
			this.requestId = requestId;
			this.path = path;
		}

		public override void HG(DDA writer)
		{
			ADA.HG(writer, (byte)19);
			ADA.HG(writer, requestId);
			ADA.HG(writer, path);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_READLINK ({0}, '{1}')", requestId, path);
		}
	}
}
