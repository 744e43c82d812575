/*
 * Reads an ExtendedContact from XML, taking only the ExternalDirectoryObjectId child, as a string,
 * and letting every other name fall through the switch. GetInstance keeps one serializer per root
 * element name in SerializerRegistry. ReadAttributes runs before the loop walks the siblings in
 * order.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;


namespace Rebex.Net
{
	internal class ExtendedContactSerializer : XmlRootNodeSerializer<ExtendedContact>
	{
		public static ExtendedContactSerializer GetInstance(string rootElementName)
		{
			ExtendedContactSerializer ser = SerializerRegistry.GetInstance<ExtendedContactSerializer>(rootElementName);
			if (ser == null)
			{
				ser = new ExtendedContactSerializer(rootElementName);
				SerializerRegistry.RegisterInstance(ser);
			}
			return ser;
		}

		public ExtendedContactSerializer(string elementName) : base(elementName)
		{
		}

		public override void ReadContent(XmlReader reader, ExtendedContact obj)
		{
			bool b1=ReadAttributes(reader);
			if (b1)
			{
				SkipToNextAttributeOrElement(reader);
			}
			do
			{
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// An empty element keeps the current value, while
						// <ExternalDirectoryObjectId></ExternalDirectoryObjectId> sets an empty
						// string. If the element appears twice, the last one wins.
						case "ExternalDirectoryObjectId": if (reader.IsEmptyElement == false)
						{
							reader.Read();
							string valueAsString=reader.Value;
							obj.ExternalDirectoryObjectId = valueAsString;
						}
						break;
						default:
							break;
					}
				}
				if (_recognizing)
				{
					SkipToNextAttributeOrElement(reader);
				}
			}
			while (MoveToNextSibling(reader));
		}
	}
}
