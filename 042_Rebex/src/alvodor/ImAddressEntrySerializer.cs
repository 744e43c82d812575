/*
 * Reads one IM address entry. Its Key attribute is converted by yegia.etaaw, the element's text is
 * stored in xiunf, and other names are ignored.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml;

namespace alvodor
{
	/// <summary>
	/// Generated from complex type 
	/// ImAddressDictionaryEntryType
	/// </summary>
	internal class ImAddressEntrySerializer : loqhh<txybl>
	{
		public static ImAddressEntrySerializer GetInstance(string elementName)
		{
			ImAddressEntrySerializer serializer = nddso.peips<ImAddressEntrySerializer>(elementName);
			if (serializer == null)
			{
				serializer = new ImAddressEntrySerializer(elementName);
				nddso.qovip(serializer);
			}
			return serializer;
		}

		public ImAddressEntrySerializer(string elementName) : base(elementName)
		{
		}

		public override void uyzam(XmlReader reader, txybl entry)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "Key")
					{
						string key = reader.ReadContentAsString();
						entry.wjyep = yegia.etaaw(key);
					}
				}
				// Text is checked separately from the name dispatch, so <Entry
				// Key="x">user@host</Entry> yields the key from the attribute and "user@host" from
				// the text node that follows.
				if (reader.NodeType == XmlNodeType.Text)
				{
					entry.xiunf = reader.Value;
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}
	}
}
