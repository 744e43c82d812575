/*
 * A version reply: the version number followed by extension strings written as name and value
 * pairs.
 */
using Rebex.IO;
using System;

namespace Rebex.Net.Protocols
{
	internal class SftpVersionPacket : SftpPacket
	{
		private readonly int version;

		private readonly string[] extensions;

		public int Version => version;

		public SftpVersionPacket(int version, params string[] extensions)
			: base(NAO.N)
		{
			this.version = version;
			// An odd count would leave a name without a value, so it is rejected.
			if (extensions.Length % 2 != 0)
			{
				throw new ArgumentException("Invalid extensions", "extensions");
			}
			this.extensions = extensions;
		}

		public SftpVersionPacket(ZB reader)
			: base(NAO.N)
		{
			version = reader.PN();
		}

		public override void Write(ZB writer)
		{
			writer.LN(version);
			string[] values = extensions;
			foreach (string value in values)
			{
				// A null value is sent as an empty string.
				if (value == null)
				{
					writer.LN("");
					continue;
				}
				writer.LN(value);
			}
		}
	}
}
