/*
 * Builds the SFTP open request for a path. The TOA access value becomes a uint flags word, and a
 * freshly constructed SftpAttributes follows the flags. The attributes are serialized with the
 * settings given to the constructor.
 */
using System.Globalization;

namespace Rebex.Net
{
	internal class DOA : ADA
	{
		private XAA settings;

		private uint requestId;

		private string path;

		private uint flags;

		private SftpAttributes attributes;

		public DOA(uint requestId, string path, TOA access, XAA settings)
		{
			this.settings = settings;
			this.requestId = requestId;
			this.path = path;
			// The access bits are sent unchanged, so each TOA bit must have the value the wire
			// format expects for that flag.
			flags = (uint)access;
			attributes = new SftpAttributes();
		}

		public override void HG(DDA writer)
		{
			ADA.HG(writer, (byte)3);
			ADA.HG(writer, requestId);
			ADA.HG(writer, path);
			ADA.HG(writer, flags);
			attributes.Z(writer, settings);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_OPEN ({0}, '{1}', {2})", requestId, path, flags);
		}
	}
}
