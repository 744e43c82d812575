/*
 * Reads one phone number entry into a yngiq. The Key value is converted by gqyos.yafna into xmwrn,
 * and the entry's text content becomes reocc.
 */
using System;

namespace gnyis
{
	internal class PhoneNumberEntryReader : zfvls<yngiq>
	{
		public static PhoneNumberEntryReader GetInstance(string name)
		{
			PhoneNumberEntryReader entryReader = ldtsy.mchvn<PhoneNumberEntryReader>(name);
			if (entryReader == null)
			{
				entryReader = new PhoneNumberEntryReader(name);
				ldtsy.pqxye(entryReader);
			}
			return entryReader;
		}

		public PhoneNumberEntryReader(string name) : base(name)
		{
		}

		public override void sblzi(System.Xml.XmlReader reader, yngiq entry)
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
						entry.xmwrn = gqyos.yafna(key);
					}
				}
				// reocc is set from text nodes only, so an entry without text keeps its previous
				// reocc.
				if (reader.NodeType == System.Xml.XmlNodeType.Text)
				{
					entry.reocc = reader.Value;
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
