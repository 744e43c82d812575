using System.Xml;

namespace Rebex.Ews.Internal
{
	/// <summary>
	/// Serializes a format value as an XML element, optionally wrapped in a named parent element.
	/// </summary>
	internal class FormatElementSerializer : ElementSerializer
	{
		public static FormatElementSerializer Create(string xmlNs, string elementName)
		{
			// One cached instance per element name and namespace pair.
			FormatElementSerializer serializer = SerializerCache.Get<FormatElementSerializer>(elementName + "/" + xmlNs);
			
			// create a new one if not found
			if (serializer == null)
			{
				serializer = new FormatElementSerializer(xmlNs, elementName);
				SerializerCache.Add(serializer);
			}
	
			return serializer;
		}

		public FormatElementSerializer(string xmlNs, string elementName) : base(xmlNs, elementName) {}

		public void WriteTo(XmlWriter output, FormatValue value)
		{
			if (ElementName != null)
				output.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), ElementName, Namespace);

			// Format always goes in the types namespace, whatever namespace the wrapper uses.
			SerializationHelper.WriteEnum(output, value.Format, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", EnumWriteMode.Element);

			// Same check as the start, so the writer's elements stay balanced.
			if (ElementName != null)
				output.WriteEndElement();
		}
	}
}
