/*
 * Writes an element with no content for a given name and namespace, ignoring the value passed in;
 * one serializer per name and namespace is reused through a shared lookup.
 */
using System.Xml;

namespace hsppt;
internal class EmptyElementSerializer : hsppt.itdzm
{
    public static EmptyElementSerializer GetOrCreate(string name, string ns)
    {
        // The key joins namespace and name, so "urn:a" and "b" give "urn:a/b".
        EmptyElementSerializer serializer = hsppt.cfhqc.xrmwu<EmptyElementSerializer>(ns + "/" + name);
        if (serializer == null)
        {
            serializer = new EmptyElementSerializer(name, ns);
            hsppt.cfhqc.ajxea(serializer);
        }
        return serializer;
    }

    public EmptyElementSerializer(string name, string ns) : base(name, ns) { }

    public void Write(XmlWriter writer, hsppt.qyyti value)
    {
        if (this.nmhzu != null) { writer.WriteStartElement(hsppt.ddaea.syxrb(this.wtppd), this.nmhzu, this.wtppd); }
        if (this.nmhzu != null) { writer.WriteEndElement(); }
    }
}
