/*
 * Writes a list of strings as XML, one "String" element per item in the Exchange types namespace,
 * optionally wrapped in this serializer's own element. Instances are shared through a cache keyed
 * by namespace and local name.
 */
using System;

namespace Rebex.Ews.Serialization
{
	internal class StringListPropertySerializer : PropertySerializer<StringListValue>
	{
		public static StringListPropertySerializer GetInstance(global::System.String localName, global::System.String namespaceUri)
		{
			// The cache key joins namespace and name with a slash, e.g. "urn:a" and "Tags" give
			// "urn:a/Tags"; a miss builds and registers a new instance.
			StringListPropertySerializer serializer = SerializerCache.Find<StringListPropertySerializer>((namespaceUri + "/") + localName);
			if (serializer == null) {
				serializer = new StringListPropertySerializer(localName, namespaceUri);
				SerializerCache.Register(serializer);
			}
			return serializer;
		}

		public StringListPropertySerializer(global::System.String localName, global::System.String namespaceUri) : base(localName, namespaceUri)
		{
		}

		public override void Write(global::System.Xml.XmlWriter writer, StringListValue value)
		{
			// With no element name, the items go straight into whatever element the caller has
			// open.
			bool flag = this.ElementName != null;
			if (flag) {
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(this.Namespace), this.ElementName, this.Namespace);
			}
			// Null Items leaves the wrapper element, if any, empty.
			bool flag2 = value.Items != null;
			if (flag2) {
				foreach (global::System.String text in value.Items) {
					XmlWriterHelper.WriteElement(writer, text, "String", "http://schemas.microsoft.com/exchange/services/2006/types", ElementWriteMode.Default);
				}
			}
			bool flag3 = this.ElementName != null;
			if (flag3) {
				writer.WriteEndElement();
			}
		}
	}
}
