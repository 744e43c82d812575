/*
 * Hands out shared element names, one per namespace and local name, through a cache, and writes
 * them as empty XML elements.
 */
using System.Xml;

namespace EwsXml;
internal class ElementName : QualifiedName
{
    //--- Constructors ---
    public static ElementName Get(string sName, string sNs)
    {
        // The cache key joins namespace and name, so "Id" in "urn:a" becomes "urn:a/Id"; a miss
        // creates and caches a new instance.
        ElementName folder = NameCache.Lookup<ElementName>(sNs + "/" + sName);
        if (folder == null)
        {
            folder = new ElementName(sName, sNs);
            NameCache.Add(folder);
        }
        return folder;
    }
    

    public ElementName(string sName, string sNs) : base(sName, sNs)
    {
    }

    //--- Methods ---

    public void WriteElement(XmlWriter writer, SerializationContext context)
    {
        // A null local name writes nothing; otherwise start and end are written back to back,
        // giving an element with no content.
        if (LocalName != null)
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
        if (LocalName != null)
            writer.WriteEndElement();
    }
}
