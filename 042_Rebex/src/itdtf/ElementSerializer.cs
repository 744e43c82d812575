/*
 * Looks up or creates a cached serializer per namespace and name, and writes an empty XML element.
 */
using System.Xml;
namespace itdtf
{
	// Class is responsible for serialization of a EWS request/response element
	internal class ElementSerializer : tldsi
	{
		public static ElementSerializer GetOrCreate(string name, string namespaceUri)
		{
			// Cache key joins namespace and name with a slash, e.g. "ns" and "Item" give
			// "ns/Item".
			ElementSerializer serializer = gnvcc.cgnhy<ElementSerializer>(namespaceUri + "/" + name);
			if (serializer == null)
			{
				serializer = new ElementSerializer(name, namespaceUri);
				gnvcc.iqvmd(serializer);
			}
			return serializer;
		}
		public ElementSerializer(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}
		public void Write(System.Xml.XmlWriter writer, vnbgk context)
		{
			if (qcfta != null)
			{
				// qcfta is the local name and ugtlo the namespace; the prefix comes from
				// fjlfw.finjv(ugtlo).
				writer.WriteStartElement(fjlfw.finjv(ugtlo), qcfta, ugtlo);
			}
			if (qcfta != null)
			{
				// Nothing is written between start and end, so the element stays empty.
				writer.WriteEndElement();
			}
		}
	}
}
