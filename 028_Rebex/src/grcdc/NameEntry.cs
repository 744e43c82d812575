/*
 * Pairs a file name with an optional EntryAttributes record and writes the entry in its protocol
 * version's layout, where the long name appears only below version 4.
 */
namespace grcdc
{
	/// <summary>
	/// Name entry with its attributes.
	/// </summary>
	internal class NameEntry
	{
		private readonly int version;

		private readonly string fileName;

		private readonly string longName;

		private readonly EntryAttributes attributes;

		public int EncodedLength
		{
			get
			{
				// Counts string lengths in characters plus the attribute record's fixed 48.
				int result = fileName.Length + (attributes != null ? attributes.EncodedLength : 0);
				if (version < 4)
				{
					result += longName.Length;
				}
				return result;
			}
		}

		public void Write(zrlhz writer)
		{
			writer.ftdnt(fileName);
			if (version < 4)
			{
				writer.ftdnt(longName);
			}
			if (attributes != null)
			{
				attributes.Write(writer);
				return;
			}
			// Without attributes an empty flags word is written, plus type byte 5 from version 4
			// on, so the reading side still finds a complete record.
			writer.yrynl(0u);
			if (version >= 4)
			{
				writer.yadad((byte)5);
			}
		}

		public NameEntry(string fileName, string longName, EntryAttributes attributes)
		{
			version = attributes.Version;
			this.fileName = fileName;
			this.longName = longName;
			this.attributes = attributes;
		}

		public NameEntry(int version, string name)
		{
			this.version = version;
			fileName = name;
			longName = name;
		}

		public NameEntry(zrlhz reader, int version)
		{
			this.version = version;
			fileName = reader.ijhdm();
			// The long name is read only below version 4, matching Write, which skips it
			// from version 4 on.
			if (version < 4)
			{
				longName = reader.ijhdm();
			}
			attributes = new EntryAttributes(reader, version);
		}
	}
}
