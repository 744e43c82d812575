/*
 * Fills a CalendarEventDetails from XML by walking the element's attributes and child nodes and
 * mapping each recognised local name onto one property. GetInstance hands out one serializer per
 * root element name through SerializerRegistry, building and registering it on first request.
 * ReadContent reads attributes first, then loops with MoveToNextSibling, so children are visited
 * in document order. Names not listed fall to the default case and are ignored, and a repeated
 * name overwrites the earlier value.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;


namespace Rebex.Net
{
	internal class CalendarEventDetailsSerializer : XmlRootNodeSerializer<CalendarEventDetails>
	{
		/// <summary>
		/// Returns the serializer already registered for this root name, or creates and registers
		/// one, so later calls with the same name get that same instance.
		/// </summary>
		public static CalendarEventDetailsSerializer GetInstance(string rootElementName)
		{
			CalendarEventDetailsSerializer ser = SerializerRegistry.GetInstance<CalendarEventDetailsSerializer>(rootElementName);
			if (ser == null)
			{
				ser = new CalendarEventDetailsSerializer(rootElementName);
				SerializerRegistry.RegisterInstance(ser);
			}
			return ser;
		}

		public CalendarEventDetailsSerializer(string elementName) : base(elementName)
		{
		}

		public override void ReadContent(XmlReader reader, CalendarEventDetails obj)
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
						// An empty element such as <ID/> leaves the property untouched. Otherwise
						// Read steps onto the child text and its Value is stored as is; <ID></ID>
						// lands on the end tag and stores an empty string.
						case "ID": if (reader.IsEmptyElement == false)
						{
							reader.Read();
							string valueAsString=reader.Value;
							obj.ID = valueAsString;
						}
						break;
						case "Subject": if (reader.IsEmptyElement == false)
						{
							reader.Read();
							string valueAsString=reader.Value;
							obj.Subject = valueAsString;
						}
						break;
						case "Location": if (reader.IsEmptyElement == false)
						{
							reader.Read();
							string valueAsString=reader.Value;
							obj.Location = valueAsString;
						}
						break;
						case "IsMeeting": if (reader.IsEmptyElement == false)
						{
							reader.Read();
							string valueAsString=reader.Value;
							// Convert.ToBoolean accepts only true or false, in any case and with
							// surrounding spaces. Text such as 1, or an element with no text
							// (Value empty), throws FormatException.
							obj.IsMeeting = System.Convert.ToBoolean(valueAsString);
						}
						break;
						case "IsRecurring": if (reader.IsEmptyElement == false)
						{
							reader.Read();
							string valueAsString=reader.Value;
							obj.IsRecurring = System.Convert.ToBoolean(valueAsString);
						}
						break;
						case "IsException": if (reader.IsEmptyElement == false)
						{
							reader.Read();
							string valueAsString=reader.Value;
							obj.IsException = System.Convert.ToBoolean(valueAsString);
						}
						break;
						case "IsReminderSet": if (reader.IsEmptyElement == false)
						{
							reader.Read();
							string valueAsString=reader.Value;
							obj.IsReminderSet = System.Convert.ToBoolean(valueAsString);
						}
						break;
						case "IsPrivate": if (reader.IsEmptyElement == false)
						{
							reader.Read();
							string valueAsString=reader.Value;
							obj.IsPrivate = System.Convert.ToBoolean(valueAsString);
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
