/*
 * Reads one email address entry into a zbrqg. The Key, Name, RoutingType and MailboxType values
 * fill fields, and the entry's own text content becomes touqv. ContactReader gets an instance
 * through GetInstance("Entry") for entries under EmailAddresses.
 */
using System;

namespace gnyis
{
	internal class EmailAddressEntryReader : zfvls<zbrqg>
	{
		public static EmailAddressEntryReader GetInstance(string name)
		{
			EmailAddressEntryReader entryReader = ldtsy.mchvn<EmailAddressEntryReader>(name);
			if (entryReader == null)
			{
				entryReader = new EmailAddressEntryReader(name);
				ldtsy.pqxye(entryReader);
			}
			return entryReader;
		}

		public EmailAddressEntryReader(string name) : base(name)
		{
		}

		public override void sblzi(System.Xml.XmlReader reader, zbrqg entry)
		{
			if (this.qlyhz(reader))
			{
				this.dspjo(reader);
			}
			for (;;)
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					switch (localName)
					{
						case "Key":
							// These values are read with ReadContentAsString, as attribute values
							// are. They are therefore handled as attributes of the entry, which
							// the Attribute node-type test lets through.
							string key = reader.ReadContentAsString();
							entry.fkkih = hrrud.pjgon(key);
							break;
						case "Name":
							entry.zxuhz = reader.ReadContentAsString();
							break;
						case "RoutingType":
							entry.vegke = reader.ReadContentAsString();
							break;
						case "MailboxType":
							string mailboxType = reader.ReadContentAsString();
							entry.sapbk = oqxbd.uszlx(mailboxType);
							// vaemv is set together with sapbk after the MailboxType text is
							// converted by oqxbd.uszlx.
							entry.vaemv = true;
							break;
					}
				}
				// A text node, as in <Entry Key="...">text</Entry>, supplies touqv. Any later text
				// node would overwrite it.
				if (reader.NodeType == System.Xml.XmlNodeType.Text)
				{
					entry.touqv = reader.Value;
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
