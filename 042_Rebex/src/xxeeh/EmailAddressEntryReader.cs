/*
 * Fills a knrse entry from XML. The Key, Name, RoutingType and MailboxType element or attribute
 * values go to separate fields, and the value of any text node goes to kdpep. GetReader returns
 * the reader that ishkr.iscur finds for an element name; if it finds none, it builds a new one and
 * passes it to ishkr.tznpd.
 */
namespace xxeeh
{
	internal class EmailAddressEntryReader : qcrqy<knrse>
	{
		public static EmailAddressEntryReader GetReader(string elementName)
		{
			EmailAddressEntryReader reader = ishkr.iscur<EmailAddressEntryReader>(elementName);
			EmailAddressEntryReader result;
			if (reader == null)
			{
				reader = new EmailAddressEntryReader(elementName);
				ishkr.tznpd(reader);
			}
			result = reader;
			return result;
		}

		public EmailAddressEntryReader(string elementName) : base(elementName)
		{
		}

		public override void mtkvd(System.Xml.XmlReader rdr, knrse item)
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
						// Names are compared ordinally and case-sensitively, so a lowercase "key"
						// falls through every branch and is ignored.
						if (localName != "Key")
						{
							if (localName != "Name")
							{
								if (localName != "RoutingType")
								{
									if (localName == "MailboxType")
									{
										string text = rdr.ReadContentAsString();
										item.vygtr = woiiq.wzzil(text);
										// dtmst is set only on the MailboxType branch, as a marker
										// next to the converted vygtr value.
										item.dtmst = true;
									}
								}
								else
								{
									item.isqdl = rdr.ReadContentAsString();
								}
							}
							else
							{
								item.shgtf = rdr.ReadContentAsString();
							}
						}
						else
						{
							string text = rdr.ReadContentAsString();
							item.leheb = gdwqt.rrzmy(text);
						}
					}
				}
				if (rdr.NodeType == System.Xml.XmlNodeType.Text)
				{
					item.kdpep = rdr.Value;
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
