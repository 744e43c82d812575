/*
 * Reads a postal address entry into a cwkhu. DisplayName and Annotation are stored as the raw text
 * of their element. PostalAddress is parsed by the rrmfi helper from a subtree reader into xhafv,
 * and hucxs is then called with the same name.
 */
using System;
using System.Xml;

namespace swhhl
{
	internal class PostalAddressEntrySerializer : jfyfr<cwkhu>
	{
		private rrmfi postalAddressSerializer;

		public static PostalAddressEntrySerializer GetInstance(string name)
		{
			PostalAddressEntrySerializer instance = sjlds.unyqj<PostalAddressEntrySerializer>(name);
			if (instance == null)
			{
				instance = new PostalAddressEntrySerializer(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public PostalAddressEntrySerializer(string name) : base(name)
		{
		}

		public override void hvknw(XmlReader reader, cwkhu entry)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string elementName = reader.LocalName;
					if (elementName != null)
					{
						// Lengths route the names: DisplayName has 11 characters, Annotation 10
						// and PostalAddress 13.
						switch (elementName.Length)
						{
						case 11:
							if (elementName == "DisplayName" && !reader.IsEmptyElement)
							{
								// Read moves onto the element's first child. If that child is not
								// text, as with open and close tags and nothing between, Value is
								// empty and the field becomes an empty string.
								reader.Read();
								string displayName = reader.Value;
								entry.afkyy = displayName;
							}
							break;
						case 10:
							if (elementName == "Annotation" && !reader.IsEmptyElement)
							{
								reader.Read();
								string annotation = reader.Value;
								entry.bfdjv = annotation;
							}
							break;
						case 13:
							if (elementName == "PostalAddress")
							{
								postalAddressSerializer = rrmfi.euqsg("PostalAddress");
								entry.xhafv = postalAddressSerializer.qhyjz(reader.ReadSubtree());
								hucxs(reader, "PostalAddress");
							}
							break;
						}
					}
				}
				if (iamty)
				{
					ovlpi(reader);
				}
			}
			while (zrglh(reader));
		}
	}
}
