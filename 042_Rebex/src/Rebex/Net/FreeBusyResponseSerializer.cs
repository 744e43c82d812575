/*
 * Reads a FreeBusyResponse whose two children, ResponseMessage and FreeBusyView, are complex
 * elements delegated to their own serializers. For each child, the shared serializer is fetched
 * from SerializerRegistry by element name, fed a subtree reader limited to that element, and its
 * result assigned. FinalizeElement then runs on the outer reader before the sibling loop resumes.
 * A child that is absent leaves its property as it was.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;


namespace Rebex.Net
{
	internal class FreeBusyResponseSerializer : XmlRootNodeSerializer<FreeBusyResponse>
	{
		private ResponseMessageSerializer responseMessageSerializer;
		private FreeBusyViewSerializer freeBusyViewSerializer;

		public static FreeBusyResponseSerializer GetInstance(string rootElementName)
		{
			FreeBusyResponseSerializer ser = SerializerRegistry.GetInstance<FreeBusyResponseSerializer>(rootElementName);
			if (ser == null)
			{
				ser = new FreeBusyResponseSerializer(rootElementName);
				SerializerRegistry.RegisterInstance(ser);
			}
			return ser;
		}

		public FreeBusyResponseSerializer(string elementName) : base(elementName)
		{
		}

		public override void ReadContent(XmlReader reader, FreeBusyResponse obj)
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
						// The field is reassigned on every match; the value it gets is the
						// registry's shared instance for the ResponseMessage name.
						case "ResponseMessage": responseMessageSerializer = ResponseMessageSerializer.GetInstance("ResponseMessage");
						obj.ResponseMessage = responseMessageSerializer.ReadInto(reader.ReadSubtree());
						FinalizeElement(reader, "ResponseMessage");
						break;
						case "FreeBusyView": freeBusyViewSerializer = FreeBusyViewSerializer.GetInstance("FreeBusyView");
						obj.FreeBusyView = freeBusyViewSerializer.ReadInto(reader.ReadSubtree());
						FinalizeElement(reader, "FreeBusyView");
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
