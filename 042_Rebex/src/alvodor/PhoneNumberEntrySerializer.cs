/*
 * Reads one phone number entry. The Key attribute is converted by cumgw.fkkxq into oawul, and the
 * element's text is stored as the number in pbijd. GetInstance looks up or creates an instance per
 * element name through nddso.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml;

namespace alvodor
{
	/// <summary>
	/// Generated from complex type 
	/// PhoneNumberDictionaryEntryType
	/// </summary>
	internal class PhoneNumberEntrySerializer : loqhh<zxbdf>
	{
		public static PhoneNumberEntrySerializer GetInstance(string elementName)
		{
			PhoneNumberEntrySerializer serializer = nddso.peips<PhoneNumberEntrySerializer>(elementName);
			if (serializer == null)
			{
				serializer = new PhoneNumberEntrySerializer(elementName);
				nddso.qovip(serializer);
			}
			return serializer;
		}

		public PhoneNumberEntrySerializer(string elementName) : base(elementName)
		{
		}

		public override void uyzam(XmlReader reader, zxbdf entry)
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
						// ReadContentAsString works here only when the reader is on the Key
						// attribute; on an element node, XmlReader throws
						// InvalidOperationException.
						string key = reader.ReadContentAsString();
						entry.oawul = cumgw.fkkxq(key);
					}
				}
				if (reader.NodeType == XmlNodeType.Text)
				{
					entry.pbijd = reader.Value;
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
