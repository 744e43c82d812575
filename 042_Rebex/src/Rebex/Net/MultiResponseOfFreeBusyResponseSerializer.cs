/*
 * Reads a MultiResponseOfFreeBusyResponse: a FreeBusyResponseArray whose FreeBusyResponse children
 * are each read by FreeBusyResponseSerializer into Responses, plus a SuggestionsResponse read by
 * its own serializer. Together with the serializers above, it forms a chain from this root down
 * through FreeBusyResponse, FreeBusyView and CalendarEvent to CalendarEventDetails. At each level
 * the serializer is fetched from SerializerRegistry by element name and reads only its subtree.
 * The array loop keeps document order, so Responses[0] comes from the first FreeBusyResponse
 * element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;


namespace Rebex.Net
{
	internal class MultiResponseOfFreeBusyResponseSerializer : XmlRootNodeSerializer<MultiResponseOfFreeBusyResponse>
	{
		private FreeBusyResponseSerializer freeBusyResponseSerializer;
		private SuggestionsResponseSerializer suggestionsResponseSerializer;

		public static MultiResponseOfFreeBusyResponseSerializer GetInstance(string rootElementName)
		{
			MultiResponseOfFreeBusyResponseSerializer ser = SerializerRegistry.GetInstance<MultiResponseOfFreeBusyResponseSerializer>(rootElementName);
			if (ser == null)
			{
				ser = new MultiResponseOfFreeBusyResponseSerializer(rootElementName);
				SerializerRegistry.RegisterInstance(ser);
			}
			return ser;
		}

		public MultiResponseOfFreeBusyResponseSerializer(string elementName) : base(elementName)
		{
		}

		public override void ReadContent(XmlReader reader, MultiResponseOfFreeBusyResponse obj)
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
						// The list is built fresh for this element and turned into an array once
						// the subtree is exhausted; with no matching children, Responses becomes
						// an empty array rather than null.
						case "FreeBusyResponseArray": List<FreeBusyResponse> tmpList0000=new List<FreeBusyResponse>();
						XmlReader readerFreeBusyResponseArray = reader.ReadSubtree();
						while (MoveToNextElementOrAttribute(readerFreeBusyResponseArray))
						{
							if (reader.NodeType==XmlNodeType.Element && readerFreeBusyResponseArray.LocalName == "FreeBusyResponse")
							{
								freeBusyResponseSerializer = FreeBusyResponseSerializer.GetInstance("FreeBusyResponse");
								tmpList0000.Add(freeBusyResponseSerializer.ReadInto(readerFreeBusyResponseArray.ReadSubtree()));
								FinalizeElement(reader, "FreeBusyResponse");
							}
							SkipToNextAttributeOrElement(readerFreeBusyResponseArray);
						}
						obj.Responses = tmpList0000.ToArray();
						break;
						// If no SuggestionsResponse element appears, this case never runs and the
						// property keeps its prior value.
						case "SuggestionsResponse": suggestionsResponseSerializer = SuggestionsResponseSerializer.GetInstance("SuggestionsResponse");
						obj.SuggestionsResponse = suggestionsResponseSerializer.ReadInto(reader.ReadSubtree());
						FinalizeElement(reader, "SuggestionsResponse");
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
