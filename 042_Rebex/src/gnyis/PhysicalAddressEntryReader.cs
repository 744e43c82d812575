/*
 * Reads one postal address entry into a lisht. The Street, City, State, CountryOrRegion and
 * PostalCode child elements are copied as text, and the Key value is converted by djkbd.dyirq into
 * tnxvp. The walk is driven by the same qlyhz, rvymr, dspjo and kqgdt calls as the other entry
 * readers. Unlike the email, phone and IM entries, the entry's own text content is not stored.
 */
using System;

namespace gnyis
{
	internal class PhysicalAddressEntryReader : zfvls<lisht>
	{
		public static PhysicalAddressEntryReader GetInstance(string name)
		{
			PhysicalAddressEntryReader entryReader = ldtsy.mchvn<PhysicalAddressEntryReader>(name);
			if (entryReader == null)
			{
				entryReader = new PhysicalAddressEntryReader(name);
				ldtsy.pqxye(entryReader);
			}
			return entryReader;
		}

		public PhysicalAddressEntryReader(string name) : base(name)
		{
		}

		public override void sblzi(System.Xml.XmlReader reader, lisht address)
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
						case "Street":
							// <Street/> keeps the field's current value, while <Street></Street>
							// sets it to "", because Read then reaches the end tag.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								address.ingxu = value;
							}
							break;
						case "City":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								address.zkmqj = value;
							}
							break;
						case "State":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								address.zwbkr = value;
							}
							break;
						case "CountryOrRegion":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								address.ojdue = value;
							}
							break;
						case "PostalCode":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								address.zjcpj = value;
							}
							break;
						case "Key":
							// Key sits among the element cases but is read with
							// ReadContentAsString, so it is handled as an attribute of the entry
							// rather than as a child element.
							string key = reader.ReadContentAsString();
							address.tnxvp = djkbd.dyirq(key);
							break;
					}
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
