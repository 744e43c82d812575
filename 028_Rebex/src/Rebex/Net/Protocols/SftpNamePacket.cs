/*
 * A NAO.KN packet that holds a count followed by that many SftpNameEntry records. Reading and
 * writing use the same order, and the reading constructor decodes each entry with the given
 * version.
 */
using Rebex.IO;
using System.Collections.Generic;

namespace Rebex.Net.Protocols
{
	internal class SftpNamePacket : SftpPacket
	{
		private readonly List<SftpNameEntry> entries;

		public SftpNamePacket(List<SftpNameEntry> entries)
			: base(NAO.KN)
		{
			this.entries = entries;
		}

		public SftpNamePacket(SftpNameEntry entry)
			: base(NAO.KN)
		{
			entries = new List<SftpNameEntry>(1);
			entries.Add(entry);
		}

		public SftpNamePacket(ZB reader, int version)
			: base(NAO.KN)
		{
			int count = reader.PN();
			entries = new List<SftpNameEntry>(count);
			for (int i = 0; i < count; i++)
			{
				SftpNameEntry entry = new SftpNameEntry(reader, version);
				entries.Add(entry);
			}
		}

		public override void Write(ZB writer)
		{
			// The count goes first so the reader knows how many entries to decode.
			writer.LN(entries.Count);
			for (int i = 0; i < entries.Count; i++)
			{
				entries[i].Write(writer);
			}
		}
	}
}
