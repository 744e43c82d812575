/*
 * Writes an empty XML element and hands out a shared instance for each namespace and name pair,
 * creating and passing a new one to lfgrd.hgvpk when lfgrd.eckhf returns null.
 */
using System.Xml;

namespace psmwo
{
    internal class EmptyElementType : tahkh
    {
        public static EmptyElementType GetOrCreate(string name, string ns)
        {
            // The key joins namespace and name, so "urn:x" and "a" give "urn:x/a".
            EmptyElementType element = lfgrd.eckhf<EmptyElementType>(ns + "/" + name);
            if (element == null)
            {
                element = new EmptyElementType(name, ns);
                lfgrd.hgvpk(element);
            }
            return element;
        }

        public EmptyElementType(string name, string ns) :
            base(name, ns)
        {
        }

        public void WriteTo(XmlWriter writer, pfzos context)
        {
            if (this.kthil != null)
            {
                // kthil is the local name and fbthq the namespace, and qkwlo.pwiss turns fbthq
                // into the prefix.
                writer.WriteStartElement(qkwlo.pwiss(this.fbthq), this.kthil, this.fbthq);
            }
            // This repeats the first check so the end tag is written only after a start tag, and
            // nothing is written between them.
            if (this.kthil != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
