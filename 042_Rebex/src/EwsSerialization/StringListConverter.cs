/*
 * Turns a StringList into XML: an optional wrapper element holding one String element per item, in
 * the Exchange types namespace. GetOrCreate reuses the converter found in ConverterRegistry under
 * the namespace and name, or builds and registers a new one.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Net.Servers;

namespace EwsSerialization
{
	internal class StringListConverter : ElementConverter<StringList>
	{
		public static StringListConverter GetOrCreate(string elementName, string elementNamespace)
		{
			// The lookup key for namespace "urn:a" and name "List" is "urn:a/List".
			StringListConverter converter = ConverterRegistry.Find<StringListConverter>(elementNamespace + "/" + elementName);
			if (converter == null)
			{
				converter = new StringListConverter(elementName, elementNamespace);
				ConverterRegistry.Register(converter);
			}
			return converter;
		}

		public StringListConverter(string elementName, string elementNamespace) : base(elementName, elementNamespace)
		{
		}


		public override void Write(System.Xml.XmlWriter writer, StringList value)
		{
			// A null ElementName writes the items straight into the writer's current element, with
			// no wrapper.
			if (ElementName != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}
			// Null Items writes no children, leaving an empty wrapper when one is named.
			if (value.Items != null)
			{
				foreach (string item in value.Items)
				{
					XmlValueWriter.WriteElement(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueFormat.Default);
				}
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
