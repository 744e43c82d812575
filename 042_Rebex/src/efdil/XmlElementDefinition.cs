/*
 * Looks up or creates element definitions in a shared registry by namespace and name, and writes
 * each as an empty XML element.
 */
namespace efdil;

internal class XmlElementDefinition : XmlItemDefinition
{
    public static XmlElementDefinition GetOrCreate(string name, string ns)
    {
        // The key joins namespace and name with a slash, so "urn:x" and "item" give "urn:x/item";
        // a miss creates and registers one.
        var obj = DefinitionRegistry.Find<XmlElementDefinition>(ns + "/" + name);
        if (obj == null)
        {
            obj = new XmlElementDefinition(name, ns);
            DefinitionRegistry.Register(obj);
        }

        return obj;
    }

    public XmlElementDefinition(string name, string ns)
        : base(name, ns)
    {
    }

    public void WriteElement(System.Xml.XmlWriter wr, SerializationContext ctx)
    {
        // With a null name nothing is written at all.
        if (Name != null)
        {
            wr.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), Name, Namespace);
        }

        if (Name != null)
        {
            // Start and end are written back to back, so the element has no content.
            wr.WriteEndElement();
        }
    }
}
