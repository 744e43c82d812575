/*
 * Reads a flag (qbgav) from XML. FlagStatus text goes through rrhzr.tftgn into nlxkb, and
 * StartDate, DueDate and CompleteDate are parsed as xs:dateTime into three date fields, each
 * paired with a boolean that is set once its date is stored. Empty elements leave the matching
 * fields untouched. GetInstance reuses a proxy from ldtsy.mchvn or builds and registers one.
 */
using System;
using System.Xml;

namespace gnyis
{
	internal class ItemFlagXmlSerializationProxy : zfvls<qbgav>
	{
		
		public static ItemFlagXmlSerializationProxy GetInstance(string elementName)
		{
			ItemFlagXmlSerializationProxy proxy = ldtsy.mchvn<ItemFlagXmlSerializationProxy>(elementName);
			if (proxy == null)
			{
				proxy = new ItemFlagXmlSerializationProxy(elementName);
				ldtsy.pqxye(proxy);
			}
			return proxy;
		}

		
		public ItemFlagXmlSerializationProxy(string elementName)
			: base(elementName)
		{
		}

		
		public override void sblzi(XmlReader reader, qbgav target)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					switch (localName)
					{
					case "FlagStatus":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						target.nlxkb = rrhzr.tftgn(reader.Value);
						break;
					case "StartDate":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						// XmlConvert.ToDateTime parses using the xs:dateTime rules and throws on
						// text it cannot parse. glzlz is set after the date is stored, so it stays
						// unset if parsing fails.
						target.utioz = XmlConvert.ToDateTime(reader.Value,
							XmlDateTimeSerializationMode.RoundtripKind);
						target.glzlz = true;
						break;
					case "DueDate":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						// RoundtripKind keeps the zone marker's meaning: text ending in Z yields
						// DateTimeKind.Utc, an explicit offset yields a Local value converted to
						// local time, and no marker yields Unspecified.
						target.igsge = XmlConvert.ToDateTime(reader.Value,
							XmlDateTimeSerializationMode.RoundtripKind);
						target.hqypz = true;
						break;
					case "CompleteDate":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							target.yhgqd = XmlConvert.ToDateTime(reader.Value,
								XmlDateTimeSerializationMode.RoundtripKind);
							target.llojm = true;
						}
						break;
					}
				}
				if (rvymr)
				{
					dspjo(reader);
				}
			}
			while (kqgdt(reader));
		}
	}
}
