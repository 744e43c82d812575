/*
 * Writes a start and end tag with no content between them, and keeps one instance per namespace
 * and name in the igtto registry. Nothing is written while udodl is null.
 */
namespace ccwsx
{
    using pjmox;
    using System.Security.Cryptography;
    using System.Xml;
    using uzzcj;

    internal class EmptyElement : ugydj
    {
        public static EmptyElement GetOrCreate(string name, string ns)
        {
            // The lookup key joins the namespace and the name with a slash, so ("urn:a", "Item")
            // looks up "urn:a/Item".
            EmptyElement element = igtto.afuul<EmptyElement>(ns + "/" + name);
            if (element == null)
            {
                element = new EmptyElement(name, ns);
                igtto.fzwoy(element);
            }
            return element;
        }

        public EmptyElement(string name, string ns) : base(name, ns)
        {
        }

        public void Write(XmlWriter writer, fuand value)
        {
            if (udodl != null)
            {
                writer.WriteStartElement(ywwfn.wtylz(azrfd), udodl, azrfd);
            }
            if (udodl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
