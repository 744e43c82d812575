using System.Xml;
using Rebex.Net;
#pragma warning disable 1591
namespace Rebex.Net.Ews
{
#region EmptyXmlElement 
/// <summary>
/// An element that is written without any content.
/// </summary>
internal class EmptyXmlElement : ElementDefinition
{
	/// <summary>
	/// Returns the singleton element associated with the specified XML element.
	/// </summary>
	/// <param name="namespaceUri">The namespace URI.</param>
	/// <param name="localName">The local name.</param>
	public static EmptyXmlElement GetInstance(string namespaceUri, string localName)
	{
		// The lookup key is local name, slash, namespace URI, so later calls with the same pair
		// reuse this instance.
		EmptyXmlElement singleton = ElementRegistry.Find<EmptyXmlElement>(localName+"/"+ namespaceUri);
		if (singleton == null) {
			singleton = new EmptyXmlElement(namespaceUri, localName);
			ElementRegistry.Register(singleton);
		}

		return singleton;
	}

	public EmptyXmlElement(string namespaceUri, string localName) : base(namespaceUri, localName)
	{
	}

	/// <summary>
	/// Writes the current element to the given XML writer.
	/// </summary>
	/// <param name="writer">The XML writer to write the element to.</param>
	/// <param name="element">The element to write.</param>
	public void Write(System.Xml.XmlWriter writer, ElementValue element)
	{
		// A null LocalName writes nothing; both lines test it, so a start tag is never left
		// unclosed.
		if (LocalName != null) writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
		// Nothing is written in between, so XmlWriter closes this as a self-closing tag.
		if (LocalName != null) writer.WriteEndElement();
	}
#endregion
}
}
