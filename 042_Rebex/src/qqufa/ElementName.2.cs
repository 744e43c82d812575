/*
 * Looks up an element name by a key built from its namespace and name, creating and registering
 * one when the lookup returns null, and can write it as an empty XML element.
 */
namespace qqufa
{
    internal class ElementName : umwao {
        public static ElementName GetOrCreate(string name, string ns)
    {
        // For example, namespace "urn:a" and name "b" give the key "urn:a/b".
        ElementName element = ejldd.cjsdh<ElementName>(ns + "/" + name);
        bool missing = element == null;
        if (missing)
        {
            element = new ElementName(name, ns);
            ejldd.bmhlu(element);
        }
        return element;
    }
        public ElementName(string name, string ns) : base(name, ns) { }
        public void WriteTo(System.Xml.XmlWriter writer, pvyue context)
    {
        // Nothing is written when uujkm is null; otherwise uujkm is the local name, jbift the
        // namespace, and the prefix is derived from jbift.
        bool flag = this.uujkm != null;
        if (flag)
        {
            writer.WriteStartElement(qgqra.lzgkc(this.jbift), this.uujkm, this.jbift);
            writer.WriteEndElement();
        }
    }

    }
}
