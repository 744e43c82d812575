/*
 * Builds the SFTP fsetstat request, which changes attributes through an open handle rather than a
 * path. HG writes type byte 10, the request id and the handle, then the caller's attributes
 * serialized with the stored settings.
 */
using System.Globalization;

namespace Rebex.Net
{
	internal class FOA : ADA
	{
		private XAA settings;

		private uint requestId;

		private byte[] handle;

		private SftpAttributes attributes;

		public FOA(uint requestId, byte[] handle, SftpAttributes attributes, XAA settings)
		{
			this.settings = settings;
			this.requestId = requestId;
			this.handle = handle;
			this.attributes = attributes;
		}

		public override void HG(DDA writer)
		{
			ADA.HG(writer, (byte)10);
			ADA.HG(writer, requestId);
			ADA.HG(writer, handle, false);
			attributes.Z(writer, settings);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_FSETSTAT ({0}, 0x{1})", requestId, ADA.LG(handle));
		}
	}
}
