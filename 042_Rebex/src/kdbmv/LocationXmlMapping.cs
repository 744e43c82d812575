/*
 * Fills a spbyt from XML. DisplayName and Annotation text go into bezsg and haprh, and a
 * PostalAddress element is parsed by a separate rxpev mapping into fgbdq. Any other element or
 * attribute name is passed over, because the switch has no default case.
 */
using System;
using System.Xml;

namespace kdbmv
{
	internal class LocationXmlMapping : wmkpm<spbyt>
	{
		// singleton
		public static LocationXmlMapping GetInstance (string elementName)
		{
			LocationXmlMapping mapping = kyvmi.pzgoh<LocationXmlMapping> (elementName);
			if (mapping == null)
			{
				mapping = new LocationXmlMapping (elementName);
				kyvmi.dzxae (mapping);
			}
			return mapping;
		}

		/// <summary>
		/// Stays null until the first PostalAddress element is met, at which point acrsd sets it.
		/// </summary>
		rxpev postalAddressMapping;

		public LocationXmlMapping (string elementName)
			: base (elementName)
		{
		}


		public override void acrsd (XmlReader reader, spbyt value)
		{
			if (base.jxunj (reader))
				base.yvdwq (reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "DisplayName":
							if (!reader.IsEmptyElement)
							{
								reader.Read ();
								string displayName = reader.Value;
								value.bezsg = displayName;
							} // if (!reader.IsEmptyElement)
							break;

						case "Annotation":
							if (!reader.IsEmptyElement)
							{
								reader.Read ();
								string annotation = reader.Value;
								value.haprh = annotation;
							} // if (!reader.IsEmptyElement)
							break;

						case "PostalAddress":
							this.postalAddressMapping = rxpev.nhuws ("PostalAddress");
							// ReadSubtree gives weocm a reader limited to the PostalAddress
							// element and its descendants, so weocm cannot consume sibling nodes.
							// fwmup is then called with the same element name before the outer
							// loop resumes.
							value.fgbdq = this.postalAddressMapping.weocm (reader.ReadSubtree ());
							fwmup (reader, "PostalAddress");
							break;
					} // switch (reader.LocalName)
				} // if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)

				if (base.yqwke)
					base.yvdwq (reader);
			} while (base.mnarx (reader));
		}
	} // class LocationXmlMapping

} // namespace kdbmv
