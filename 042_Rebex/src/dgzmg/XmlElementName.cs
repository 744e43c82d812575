/*
 * Finds or creates element-name objects by namespace and local name, and writes an empty XML
 * element when nechu is set.
 */
namespace dgzmg;

class XmlElementName : bhfpd
{
    public static XmlElementName GetOrCreate(string localName, string namespaceUri)
    {
        // The key joins the namespace and local name with a slash, so "urn:a" and "b" give
        // "urn:a/b".
        XmlElementName name = vkteg.djsig<XmlElementName>(namespaceUri + "/" + localName);
        if (name == null)
        {
            name = new XmlElementName(localName, namespaceUri);
            vkteg.sptxd(name);
        }
        return name;
    }

    public XmlElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
    {
    }

    public void WriteElement(System.Xml.XmlWriter writer, rahia context)
    {
        if (nechu != null)
        {
            // The prefix comes from rgybc.riyet applied to deuaw, and nothing is written between
            // the start and end tags.
            writer.WriteStartElement(rgybc.riyet(deuaw), nechu, deuaw);
        }
        if (nechu != null)
        {
            writer.WriteEndElement();
        }
    }
}
