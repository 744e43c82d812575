/*
 * One record in a name reply: a file name, a long name (below version 4 only) and an attribute
 * block. Each constructor fixes the version, which picks the layout Write uses.
 */
using Rebex.IO;

namespace Rebex.Net.Protocols
{
	internal class SftpNameEntry
	{
		private readonly int version;

		private readonly string fileName;

		private readonly string longName;

		private readonly SftpAttributes attributes;

		public int Length
		{
			get
			{
				// A rough size used by ProcessReadDir to batch entries; at version 3, a
				// 10-character name with a 40-character long name gives 10 + 48 + 40 = 98.
				int length = fileName.Length + attributes.EstimatedLength;
				if (version < 4)
				{
					length += longName.Length;
				}
				return length;
			}
		}

		public SftpNameEntry(string fileName, string longName, SftpAttributes attributes)
		{
			version = attributes.Version;
			this.fileName = fileName;
			this.longName = longName;
			this.attributes = attributes;
		}

		public SftpNameEntry(int version, string path)
		{
			this.version = version;
			fileName = path;
			longName = path;
		}

		public SftpNameEntry(ZB reader, int version)
		{
			this.version = version;
			fileName = reader.IN();
			longName = (version < 4) ? reader.IN() : fileName;
			attributes = new SftpAttributes(reader, version);
		}

		public void Write(ZB writer)
		{
			writer.LN(fileName);
			if (version < 4)
			{
				writer.LN(longName);
			}
			// Entries built from a path alone have no attributes; an empty flag word is written in
			// their place, plus a type byte from version 4.
			if (attributes != null)
			{
				attributes.Write(writer);
				return;
			}
			writer.LN(0u);
			if (version >= 4)
			{
				writer.LN((byte)5);
			}
		}
	}
}
