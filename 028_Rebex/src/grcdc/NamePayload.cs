using System.Collections.Generic;

namespace grcdc
{
	/// <summary>
	/// Payload listing name entries.
	/// </summary>
	internal class NamePayload : ResponsePayload
	{
		private readonly List<NameEntry> entries;

		public override void Write(zrlhz writer)
		{
			// The count is written first so the reader knows how many entries follow. An empty
			// list writes just zero.
			writer.wgjcr(entries.Count);
			for (int i = 0; i < entries.Count; i++)
			{
				entries[i].Write(writer);
			}
		}

		public NamePayload(List<NameEntry> entries)
			: base(jsahf.oxsfn)
		{
			this.entries = entries;
		}

		public NamePayload(NameEntry entry)
			: base(jsahf.oxsfn)
		{
			entries = new List<NameEntry>(1);
			entries.Add(entry);
		}

		public NamePayload(zrlhz reader, int version)
			: base(jsahf.oxsfn)
		{
			// The count comes from the peer, so the list grows only as each entry is actually
			// read.
			int count = reader.zpqvq();
			entries = new List<NameEntry>();
			for (int i = 0; i < count; i++)
			{
				NameEntry item = new NameEntry(reader, version);
				entries.Add(item);
			}
		}
	}
}
