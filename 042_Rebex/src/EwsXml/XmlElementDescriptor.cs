/*
 * Writes empty XML elements, reusing descriptors from a shared cache so that repeated name pairs
 * are not rebuilt.
 */
namespace EwsXml;
using System.Xml;
internal class XmlElementDescriptor : XmlNameDescriptor
{
	public static XmlElementDescriptor GetOrCreate(string text, string text2)
	{
		// The cache key is the second argument, a slash, then the first, so ("Item", "ns") looks
		// up "ns/Item".
		XmlElementDescriptor descriptor = DescriptorCache.Find<XmlElementDescriptor>(text2 + "/" + text);
		if (descriptor == null)
		{
			descriptor = new XmlElementDescriptor(text, text2);
			DescriptorCache.Add(descriptor);
		}
		return descriptor;
	}
	public XmlElementDescriptor(string text, string text2) : base(text, text2)
	{
	}
	public void Write(global::System.Xml.XmlWriter writer, global::EwsXml.SerializationContext context)
	{
		// A null LocalName writes nothing; otherwise start and end are written back to back,
		// producing an empty element.
		if (LocalName != null)
		{
			writer.WriteStartElement(XmlPrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
		}
		if (LocalName != null)
		{
			writer.WriteEndElement();
		}
	}
}
