using System.Xml;

namespace Rebex.Ews.Components
{
	internal class TimeZoneStartDateSerializer : ElementSerializer
	{
		public static TimeZoneStartDateSerializer GetInstance(string localName, string ns)
		{
			var result = SerializerRegistry.Find<TimeZoneStartDateSerializer>(ns + "/" + localName);
			
			if (result == null)
			{
				result = new TimeZoneStartDateSerializer(localName, ns);
				SerializerRegistry.Register(result);
			}
			
			return result;
		}

		public TimeZoneStartDateSerializer(string localName, string ns) : base(localName, ns) {}

		public void Write(XmlWriter writer, TimeZoneDefinition value)
		{
			if (LocalName != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), LocalName, Namespace);
			}

			XmlValueWriter.WriteElement(writer, value.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueFormat.Date);

			if (LocalName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
