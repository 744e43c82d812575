/*
 * Builds the SFTP setstat request, which changes attributes by path. HG writes type byte 9, the
 * request id and the path, then the attributes serialized with the stored settings.
 */
using System.Globalization;

namespace Rebex.Net
{
	internal class GOA : ADA
	{
		private XAA settings;

		private uint requestId;

		private string path;

		private SftpAttributes attributes;

		public GOA(uint requestId, string path, SftpAttributes attributes, XAA settings)
		{
			this.settings = settings;
			this.requestId = requestId;
			this.path = path;
			this.attributes = attributes;
		}

		public override void HG(DDA writer)
		{
			ADA.HG(writer, (byte)9);
			ADA.HG(writer, requestId);
			ADA.HG(writer, path);
			attributes.Z(writer, settings);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_SETSTAT ({0}, '{1}')", requestId, path);
		}
	}
}
