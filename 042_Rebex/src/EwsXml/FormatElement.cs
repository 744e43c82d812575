using System.Xml;
using System.Xml.Serialization;

namespace EwsXml;

/// <summary>
/// An internal class that is used for XML generation. It represents an XML element.
/// </summary>
internal class FormatElement : XmlElementBase
{
	/// <summary>
	/// A factory for <see cref="T:EwsXml.FormatElement" />.
	/// </summary>
	public static FormatElement GetOrCreate(string localName, string namespaceUri)
	{
		// Cached under "namespace/localName"; on a miss a new element is made and cached for later
		// calls.
		if (ElementCache.Find<FormatElement>(namespaceUri + "/" + localName) is not FormatElement element)
		{
			element = new FormatElement(localName, namespaceUri);
			ElementCache.Add(element);
		}
		return element;
	}

	public FormatElement(string localName, string namespaceUri)
		: base(localName, namespaceUri)
	{
	}

	/// <summary>
	/// An internal method that is used in XML serialization. It generates an XML element from this object.
	/// </summary>
	public void WriteXml(XmlWriter writer, FormatValue value)
	{
		if (ElementName != null)
		{
			writer.WriteStartElement(XmlPrefixes.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
		}
		// Always in the types namespace, whatever the wrapper's namespace.
		XmlEnumWriter.WriteEnumElement(writer, value.Format, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", XmlEnumStyle.Default);
		// Mirrors the start condition; otherwise the writer would close an element it never
		// opened.
		if (ElementName != null)
		{
			writer.WriteEndElement();
		}
	}
}
