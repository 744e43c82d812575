/*
 * Fills a yxufz from XML by walking the reader node by node. A DateTime element is parsed into
 * cosnb, and every other element or attribute goes to a shared xnqwb mapping, which writes into
 * the same value object. Instances are looked up by element name, and one is created and
 * registered only when the lookup returns null.
 */
using System;
using System.Xml;

namespace kdbmv
{
	internal class AbsoluteDateTransitionXmlMapping : wmkpm<yxufz>
	{
		// singleton
		public static AbsoluteDateTransitionXmlMapping GetInstance (string elementName)
		{
			AbsoluteDateTransitionXmlMapping mapping = kyvmi.pzgoh<AbsoluteDateTransitionXmlMapping> (elementName);
			if (mapping == null)
			{
				mapping = new AbsoluteDateTransitionXmlMapping (elementName);
				kyvmi.dzxae (mapping);
			}
			return mapping;
		}

		xnqwb transitionMapping;

		public AbsoluteDateTransitionXmlMapping (string elementName)
			: base (elementName)
		{
			// Obtained once with a null element name and reused for every name the switch below
			// does not match.
			this.transitionMapping = xnqwb.sygqy (null);
		}

		public override void acrsd (XmlReader reader, yxufz value)
		{
			if (base.jxunj (reader))
				base.yvdwq (reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "DateTime":
							if (!reader.IsEmptyElement)
							{
								reader.Read ();
								string dateTime = reader.Value;
								// Convert.ToDateTime parses with the current culture and throws
								// FormatException on text it cannot read. An empty element skips
								// this step, so cosnb keeps its prior value.
								value.cosnb = System.Convert.ToDateTime (dateTime);
							} // if (!reader.IsEmptyElement)
							break;

						default:
							this.transitionMapping.acrsd (reader, value);
							break;
					} // switch (reader.LocalName)
				} // if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)

				if (base.yqwke)
					base.yvdwq (reader);
			} while (base.mnarx (reader));
		}
	} // class AbsoluteDateTransitionXmlMapping

} // namespace kdbmv
