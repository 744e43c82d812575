/*
 * Fills an lzakk postal address entry from XML. Street, City, State, CountryOrRegion and
 * PostalCode each take the text of the element's first child, while Key is converted by
 * zvsuq.eqoui into uyzss. GetReader returns the instance ishkr.iscur finds for the element name,
 * or builds one and hands it to ishkr.tznpd.
 */
namespace xxeeh
{
	internal class PhysicalAddressEntryReader : qcrqy<lzakk>
	{
		public static PhysicalAddressEntryReader GetReader(string elementName)
		{
			PhysicalAddressEntryReader reader = ishkr.iscur<PhysicalAddressEntryReader>(elementName);
			PhysicalAddressEntryReader result;
			if (reader == null)
			{
				reader = new PhysicalAddressEntryReader(elementName);
				ishkr.tznpd(reader);
			}
			result = reader;
			return result;
		}

		public PhysicalAddressEntryReader(string elementName) : base(elementName)
		{
		}

		public override void mtkvd(System.Xml.XmlReader rdr, lzakk item)
		{
			bool flag = gzoxv(rdr);
			if (flag)
			{
				mpjoc(rdr);
			}
			do
			{
				if (rdr.NodeType == System.Xml.XmlNodeType.Element || rdr.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string localName = rdr.LocalName;
					if (localName != null)
					{
						if (localName != "Street")
						{
							if (localName != "City")
							{
								if (localName != "State")
								{
									if (localName != "CountryOrRegion")
									{
										if (localName != "PostalCode")
										{
											// Key, unlike the address parts, is read with
											// ReadContentAsString, which on an attribute node
											// returns the attribute's value. No IsEmptyElement
											// check applies to it.
											if (localName == "Key")
											{
												string text = rdr.ReadContentAsString();
												item.uyzss = zvsuq.eqoui(text);
											}
										}
										else if (!rdr.IsEmptyElement)
										{
											rdr.Read();
											string value = rdr.Value;
											item.koovd = value;
										}
									}
									else if (!rdr.IsEmptyElement)
									{
										rdr.Read();
										string value2 = rdr.Value;
										item.azbdf = value2;
									}
								}
								else if (!rdr.IsEmptyElement)
								{
									rdr.Read();
									string value3 = rdr.Value;
									item.pdtrz = value3;
								}
							}
							else if (!rdr.IsEmptyElement)
							{
								rdr.Read();
								string value4 = rdr.Value;
								item.mopnr = value4;
							}
						}
						else if (!rdr.IsEmptyElement)
						{
							rdr.Read();
							string value5 = rdr.Value;
							item.yqelo = value5;
						}
					}
				}
				if (nkzhl)
				{
					mpjoc(rdr);
				}
				flag = tlkha(rdr);
			}
			while (flag);
		}
	}
}
