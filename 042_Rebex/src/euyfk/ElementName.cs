/*
 * Hands out shared element-name instances keyed by namespace and local name, creating and
 * registering one on first request, and can write the name as an empty XML element.
 */
namespace euyfk;

internal class ElementName : cwyeb
{
    public static ElementName GetOrCreate(global::System.String localName, global::System.String namespaceUri)
    {
        // The lookup key joins namespace and local name with a slash, e.g. "urn:a" and "item" give
        // "urn:a/item".
        global::euyfk.ElementName name = kvgvh.ukhpu<ElementName>(namespaceUri + "/" + localName);
        if (name == null)
        {
            name = new ElementName(localName, namespaceUri);
            // Registering the new instance lets later calls with the same pair return it.
            kvgvh.bjxty(name);
        }
        return name;
    }
    public ElementName(global::System.String localName, global::System.String namespaceUri) : base(localName, namespaceUri)
    {
    }

    public void WriteEmptyElement(global::System.Xml.XmlWriter writer, global::euyfk.qwusp context)
    {
        // A null ukitg writes nothing; otherwise the start and end are written back to back.
        if (ukitg != null)
        {
            writer.WriteStartElement(ruksx.veqyu(qdpty), ukitg, qdpty);
        }
        if (ukitg != null)
        {
            writer.WriteEndElement();
        }
    }
}
