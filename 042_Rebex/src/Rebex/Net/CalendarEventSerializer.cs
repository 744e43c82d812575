/*
 * Builds a CalendarEvent from XML: the start and end times are parsed, the busy status text is
 * converted through MSTypeConvertor, and a nested CalendarEventDetails element is handed to
 * CalendarEventDetailsSerializer. The nested element is read through its own subtree reader, and
 * FinalizeElement is then called on the outer reader before the sibling loop continues. Instances
 * are shared per root element name via SerializerRegistry.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;


namespace Rebex.Net
{
	internal class CalendarEventSerializer : XmlRootNodeSerializer<CalendarEvent>
	{
		private CalendarEventDetailsSerializer detailsSerializer;

		public static CalendarEventSerializer GetInstance(string rootElementName)
		{
			CalendarEventSerializer ser = SerializerRegistry.GetInstance<CalendarEventSerializer>(rootElementName);
			if (ser == null)
			{
				ser = new CalendarEventSerializer(rootElementName);
				SerializerRegistry.RegisterInstance(ser);
			}
			return ser;
		}

		public CalendarEventSerializer(string elementName) : base(elementName)
		{
		}

		public override void ReadContent(XmlReader reader, CalendarEvent obj)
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
						case "StartTime": if (reader.IsEmptyElement == false)
						{
							reader.Read();
							string valueAsString=reader.Value;
							// Convert.ToDateTime parses with the current culture. A value such as
							// 2012-03-05T10:00:00 gives a DateTime of unspecified kind, while one
							// ending in Z or an offset is converted to local time.
							obj.StartTime = Convert.ToDateTime(valueAsString);
						}
						break;
						case "EndTime": if (reader.IsEmptyElement == false)
						{
							reader.Read();
							string valueAsString=reader.Value;
							obj.EndTime = Convert.ToDateTime(valueAsString);
						}
						break;
						case "BusyType": if (reader.IsEmptyElement == false)
						{
							reader.Read();
							string valueAsString=reader.Value;
							obj.BusyType = MSTypeConvertor.FromLegacyFreeBusyStatus(valueAsString);
						}
						break;
						// ReadSubtree limits the nested serializer to the CalendarEventDetails
						// element and its descendants, so it cannot read on into the element's
						// siblings.
						case "CalendarEventDetails": detailsSerializer = CalendarEventDetailsSerializer.GetInstance("CalendarEventDetails");
						obj.Details = detailsSerializer.ReadInto(reader.ReadSubtree());
						FinalizeElement(reader, "CalendarEventDetails");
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
