/*
 * Writes an XML element with no content, reusing one registered instance per namespace and local
 * name.
 */
namespace dfxzw;

internal class EmptyXmlElement : jhjoh
{
    public static EmptyXmlElement GetOrCreate(string localName, string namespaceUri)
    {
        // The lookup key joins namespace and local name with a slash, so each pair maps to one
        // instance.
        var element = yqgjo.qqbsc<EmptyXmlElement>(namespaceUri + "/" + localName);
        if (element == null)
        {
            element = new EmptyXmlElement(localName, namespaceUri);
            // Registering the new element lets later calls with the same pair reuse it.
            yqgjo.sqqjo(element);
        }
        return element;
    }

    public EmptyXmlElement(string localName, string namespaceUri) : base(localName, namespaceUri)
    {
    }

    public void WriteTo(System.Xml.XmlWriter writer, mldpn context)
    {
        if (dyosp != null)
        {
            writer.WriteStartElement(iiord.wmehy(tnthx), dyosp, tnthx);
        }
        // Nothing is written between start and end, and both steps check dyosp, so the element is
        // written whole or skipped entirely.
        if (dyosp != null)
        {
            writer.WriteEndElement();
        }
    }
}
