/*
 * Reads a SerializableTimeZoneTime, converting Bias to Int32 and DayOrder and Month to Int16,
 * while keeping Time, DayOfWeek and Year as raw strings. Like the other serializers, it shares one
 * instance per root name through SerializerRegistry and walks the children once. When a name
 * occurs more than once, the last occurrence wins.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;


namespace Rebex.Net
{
	internal class SerializableTimeZoneTimeSerializer : XmlRootNodeSerializer<SerializableTimeZoneTime>
	{
		public static SerializableTimeZoneTimeSerializer GetInstance(string rootElementName)
		{
			SerializableTimeZoneTimeSerializer ser = SerializerRegistry.GetInstance<SerializableTimeZoneTimeSerializer>(rootElementName);
			if (ser == null)
			{
				ser = new SerializableTimeZoneTimeSerializer(rootElementName);
				SerializerRegistry.RegisterInstance(ser);
			}
			return ser;
		}

		public SerializableTimeZoneTimeSerializer(string elementName) : base(elementName)
		{
		}

		public override void ReadContent(XmlReader reader, SerializableTimeZoneTime obj)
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
						case "Bias": if (reader.IsEmptyElement == false)
						{
							reader.Read();
							string valueAsString=reader.Value;
							// Convert.ToInt32 parses with the current culture, so "-60" gives -60.
							// A blank value throws FormatException, and a number outside the Int32
							// range throws OverflowException.
							obj.Bias = System.Convert.ToInt32(valueAsString);
						}
						break;
						case "Time": if (reader.IsEmptyElement == false)
						{
							reader.Read();
							string valueAsString=reader.Value;
							obj.Time = valueAsString;
						}
						break;
						case "DayOrder": if (reader.IsEmptyElement == false)
						{
							reader.Read();
							string valueAsString=reader.Value;
							// Int16 limits DayOrder and Month to -32768..32767; for example,
							// "40000" throws OverflowException rather than wrapping.
							obj.DayOrder = System.Convert.ToInt16(valueAsString);
						}
						break;
						case "Month": if (reader.IsEmptyElement == false)
						{
							reader.Read();
							string valueAsString=reader.Value;
							obj.Month = System.Convert.ToInt16(valueAsString);
						}
						break;
						case "DayOfWeek": if (reader.IsEmptyElement == false)
						{
							reader.Read();
							string valueAsString=reader.Value;
							// The text is stored as read, with no conversion to a day type.
							obj.DayOfWeek = valueAsString;
						}
						break;
						case "Year": if (reader.IsEmptyElement == false)
						{
							reader.Read();
							string valueAsString=reader.Value;
							obj.Year = valueAsString;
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
