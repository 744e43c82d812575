/*
 * Writes a StringArrayValue to XML; GetOrCreate reuses one serializer per namespace and name
 * through a shared registry.
 */
using System;
using System.Xml;

namespace Serialization
{
	/// <summary>Serializes a collection of string values, each written as a String element.</summary>
	internal class StringArraySerializer : XmlTypeSerializer<StringArrayValue>
	{
		public static StringArraySerializer GetOrCreate(string name, string rootNamespace)
		{
			// The key is rootNamespace, a slash, then name, so "ns" and "Items" give "ns/Items".
			StringArraySerializer def = SerializerRegistry.Find<StringArraySerializer>(rootNamespace + "/" + name);
			if (def == null)
			{
				def = new StringArraySerializer(name, rootNamespace);
				SerializerRegistry.Register(def);
			}
			return def;
		}

		public StringArraySerializer(string name, string rootNamespace) : base(name, rootNamespace)
		{
		}

		public override void Serialize(XmlWriter writer, StringArrayValue value)
		{
			// With a null ElementName there is no wrapper element, and the items go straight into
			// the writer's current element.
			if (ElementName != null) writer.WriteStartElement(NamespacePrefixes.GetPrefix(this.Namespace), this.ElementName, this.Namespace);

			// Null Items writes nothing, and each item becomes its own String element.
			if (value.Items != null) foreach(string item1 in value.Items) XmlValueWriter.WriteString(writer, item1, "String", "http://schemas.microsoft.com/exchange/services/2006/types", ValueFormat.Default);
			if (ElementName != null) writer.WriteEndElement();
		}
	}
}
