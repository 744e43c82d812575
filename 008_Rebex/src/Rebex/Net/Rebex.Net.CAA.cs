/*
 * Builds the SFTP realpath request. HG writes type byte 16, then the request id, then the path
 * string, and ToString shows the path in quotes for logs.
 */
using System.Globalization;

namespace Rebex.Net
{
	internal class CAA : ADA
	{
		private uint requestId;

		private string path;

		public CAA(uint requestId, string path)
		{
			this.requestId = requestId;
			this.path = path;
		}

		public override void HG(DDA writer)
		{
			ADA.HG(writer, (byte)16);
			ADA.HG(writer, requestId);
			ADA.HG(writer, path);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_REALPATH ({0}, '{1}')", requestId, path);
		}
	}
}
