/*
 * Parses an SFTP attrs reply from a byte range using the given text encoding. It reads the type
 * byte and rejects anything other than 105. It then reads the request id and an attribute block,
 * whose parsing depends on the protocol version. VG and GF expose the parsed id and attributes.
 */
using System;
using System.Globalization;
using System.Text;

namespace Rebex.Net
{
	internal class POA : ADA
	{
		private uint requestId;

		private SftpAttributes attributes;

		public uint VG => requestId;

		public SftpAttributes GF => attributes;

		public POA(byte[] data, int offset, int count, Encoding encoding, int version)
		{
			TDA reader = new TDA(data, offset, count, encoding);
			byte type = reader.B();
			// The check runs before anything else is parsed, so a mismatched message throws
			// without reading further.
			if (type != 105)
			{
				throw new InvalidOperationException("Invalid message.");
			}
			requestId = reader.N();
			attributes = new SftpAttributes(reader, version);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_ATTRS ({0})", requestId);
		}
	}
}
