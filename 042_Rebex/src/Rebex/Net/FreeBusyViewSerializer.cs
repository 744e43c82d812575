/*
 * Reads a FreeBusyView. The view type text is mapped by FreeBusyViewTypeConvertor, the merged
 * free/busy text is kept as a raw string, and WorkingHours goes to its own serializer.
 * CalendarEventArray is walked through a subtree reader, and each CalendarEvent child is passed to
 * CalendarEventSerializer and appended in document order. All of this runs in one forward pass
 * over the siblings.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;


namespace Rebex.Net
{
	internal class FreeBusyViewSerializer : XmlRootNodeSerializer<FreeBusyView>
	{
		private CalendarEventSerializer eventSerializer;
		private WorkingHoursSerializer workingHoursSerializer;

		public static FreeBusyViewSerializer GetInstance(string rootElementName)
		{
			FreeBusyViewSerializer ser = SerializerRegistry.GetInstance<FreeBusyViewSerializer>(rootElementName);
			if (ser == null)
			{
				ser = new FreeBusyViewSerializer(rootElementName);
				SerializerRegistry.RegisterInstance(ser);
			}
			return ser;
		}

		public FreeBusyViewSerializer(string elementName) : base(elementName)
		{
		}

		public override void ReadContent(XmlReader reader, FreeBusyView obj)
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
						case "FreeBusyViewType": if (reader.IsEmptyElement == false)
						{
							reader.Read();
							string valueAsString=reader.Value;
							obj.ViewType = FreeBusyViewTypeConvertor.FromLegacyString(valueAsString);
						}
						break;
						case "MergedFreeBusy": if (reader.IsEmptyElement == false)
						{
							reader.Read();
							string valueAsString=reader.Value;
							obj.MergedFreeBusyStatus = valueAsString;
						}
						break;
						// A fresh list is built for each array element, so a second
						// CalendarEventArray replaces the first rather than extending it. An array
						// with no CalendarEvent children yields an empty array, not null.
						case "CalendarEventArray": List<CalendarEvent> tmpList0000=new List<CalendarEvent>();
						XmlReader readerCalendarEventArray = reader.ReadSubtree();
						while (MoveToNextElementOrAttribute(readerCalendarEventArray))
						{
							if (reader.NodeType==XmlNodeType.Element && readerCalendarEventArray.LocalName == "CalendarEvent")
							{
								eventSerializer = CalendarEventSerializer.GetInstance("CalendarEvent");
								tmpList0000.Add(eventSerializer.ReadInto(readerCalendarEventArray.ReadSubtree()));
								FinalizeElement(reader, "CalendarEvent");
							}
							// Runs for every child, matched or not, before
							// MoveToNextElementOrAttribute looks for the next one.
							SkipToNextAttributeOrElement(readerCalendarEventArray);
						}
						obj.CalendarEvents = tmpList0000.ToArray();
						break;
						case "WorkingHours": workingHoursSerializer = WorkingHoursSerializer.GetInstance("WorkingHours");
						obj.WorkingHours = workingHoursSerializer.ReadInto(reader.ReadSubtree());
						FinalizeElement(reader, "WorkingHours");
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
