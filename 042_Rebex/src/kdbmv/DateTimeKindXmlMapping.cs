/*
 * Fills a kvkra from XML. A Kind element or attribute is converted by bwiyi.cgjqj into rmywr, and
 * the value of any text node is stored unchanged in xqjof, so the Kind value and the text content
 * end up in separate fields.
 */
using System;
using System.Xml;

namespace kdbmv
{
	internal class DateTimeKindXmlMapping : wmkpm<kvkra>
	{
		// singleton
		public static DateTimeKindXmlMapping GetInstance (string elementName)
		{
			DateTimeKindXmlMapping mapping = kyvmi.pzgoh<DateTimeKindXmlMapping> (elementName);
			if (mapping == null)
			{
				mapping = new DateTimeKindXmlMapping (elementName);
				kyvmi.dzxae (mapping);
			}
			return mapping;
		}

		public DateTimeKindXmlMapping (string elementName)
			: base (elementName)
		{
		}

		public override void acrsd (XmlReader reader, kvkra value)
		{
			if (base.jxunj (reader))
				base.yvdwq (reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Kind":
							string kind = reader.ReadContentAsString ();
							value.rmywr = bwiyi.cgjqj (kind);
							break;
					} // switch (reader.LocalName)
				} // if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)

				// This check sits outside the switch, so text is captured whichever element it
				// belongs to; when there are several text nodes, the last one wins.
				if (reader.NodeType == XmlNodeType.Text)
					value.xqjof = reader.Value;


				if (base.yqwke)
					base.yvdwq (reader);
			} while (base.mnarx (reader));
		}
	} // class DateTimeKindXmlMapping
} // namespace kdbmv
