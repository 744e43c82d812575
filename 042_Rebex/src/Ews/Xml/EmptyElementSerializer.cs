/*
 * Writes an element with no content for an EmptyValue. GetOrCreate keeps one serializer per
 * namespace and element name in the shared SerializerCache, keyed as namespace/name, and creates
 * and registers a new one only when the lookup finds none.
 */
using Ews.Common;
using System.Xml;

namespace Ews.Xml
{
	internal class EmptyElementSerializer : ElementSerializer
	{
		public static EmptyElementSerializer GetOrCreate(string elementName, string xmlNamespace)
		{
			EmptyElementSerializer serializer = SerializerCache.Find<EmptyElementSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new EmptyElementSerializer(elementName, xmlNamespace);
				SerializerCache.Add(serializer);
			}
			return serializer;
		}

		public EmptyElementSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public void Write(XmlWriter writer, EmptyValue value)
		{
			// A null ElementName writes nothing at all. Otherwise the start and end tags are
			// written back to back, giving an empty element whose prefix is looked up for
			// Namespace.
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
