/*
 * Reads only the StartDate child of an element into lylum.nukdn as a DateTime. Any other element
 * or attribute is passed over, with no fallback reader.
 */
using System;
using System.Xml;

namespace ewnwp
{
	internal class wtwgz : uyzch
	{
		public static wtwgz dwsbm(string elementName)
		{
			wtwgz instance = uxmkg.sasvu<wtwgz>(elementName);
			if (instance == null)
			{
				instance = new wtwgz(elementName);
				uxmkg.gjwkz(instance);
			}
			return instance;
		}

		public wtwgz(string elementName)
			: base(elementName)
		{
		}

		public void agwxc(XmlReader reader, lylum target)
		{
			bool flag = xwmph(reader);
			if (flag)
			{
				wybzf(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "StartDate")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							// With RoundtripKind, text ending in Z yields a Utc DateTime, text
							// with an offset yields a Local one converted from that offset, and
							// text with neither yields an Unspecified one.
							string value = reader.Value;
							// XmlConvert.ToDateTime parses independent of culture and throws
							// FormatException on text it cannot read.
							target.nukdn = XmlConvert.ToDateTime(value,
								XmlDateTimeSerializationMode.RoundtripKind);
						}
					}
				}
				if (!xzovl)
				{
					wybzf(reader);
				}
			}
			while (ipedp(reader));
		}
	}
}
