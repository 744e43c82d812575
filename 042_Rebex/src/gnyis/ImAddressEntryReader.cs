/*
 * Reads one instant-messaging address entry into a uyzmu. The Key value is converted by
 * tfonj.qllfb into kgzbz, and the entry's text content becomes wkbyi. Node stepping uses the same
 * qlyhz, rvymr, dspjo and kqgdt calls as the other readers.
 */
using System;

namespace gnyis
{
	internal class ImAddressEntryReader : zfvls<uyzmu>
	{
		public static ImAddressEntryReader GetInstance(string name)
		{
			ImAddressEntryReader entryReader = ldtsy.mchvn<ImAddressEntryReader>(name);
			if (entryReader == null)
			{
				entryReader = new ImAddressEntryReader(name);
				ldtsy.pqxye(entryReader);
			}
			return entryReader;
		}

		public ImAddressEntryReader(string name) : base(name)
		{
		}

		public override void sblzi(System.Xml.XmlReader reader, uyzmu entry)
		{
			if (this.qlyhz(reader))
			{
				this.dspjo(reader);
			}
			for (;;)
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Key")
					{
						// Key is read with ReadContentAsString as an attribute value, which is why
						// Attribute nodes are allowed into this branch.
						string key = reader.ReadContentAsString();
						entry.kgzbz = tfonj.qllfb(key);
					}
				}
				// Only text nodes set wkbyi, so an entry with no text leaves it unchanged.
				if (reader.NodeType == System.Xml.XmlNodeType.Text)
				{
					entry.wkbyi = reader.Value;
				}
				if (this.rvymr)
				{
					this.dspjo(reader);
				}
				if (!this.kqgdt(reader))
				{
					break;
				}
			}
		}
	}
}
