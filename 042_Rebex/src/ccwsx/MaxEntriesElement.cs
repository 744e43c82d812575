/*
 * Writes an element whose only possible child is MaxEntriesReturned in the Exchange types
 * namespace, and keeps one instance per namespace and name in the igtto registry.
 */
namespace ccwsx
{
    using pjmox;
    using System.Security.Cryptography;
    using System.Xml;
    using uzzcj;

    internal class MaxEntriesElement : ugydj
    {
        public static MaxEntriesElement GetOrCreate(string name, string ns)
        {
            MaxEntriesElement element = igtto.afuul<MaxEntriesElement>(ns + "/" + name);
            if (element == null)
            {
                element = new MaxEntriesElement(name, ns);
                igtto.fzwoy(element);
            }
            return element;
        }

        public MaxEntriesElement(string name, string ns) : base(name, ns)
        {
        }

        public void Write(XmlWriter writer, digau options)
        {
            if (udodl != null)
            {
                writer.WriteStartElement(ywwfn.wtylz(azrfd), udodl, azrfd);
            }
            // The child is written only when options.iofdd is true, and its value comes from
            // options.pqodk. When udodl is null, the child is still written but has no enclosing
            // element.
            if (options.iofdd)
            {
                uuqxi.tutnf(writer, options.pqodk, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", ifqnb.xlvfi);
            }
            if (udodl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
