/*
 * Writes a paging view as XML, optionally wrapped in an element, and hands out one shared
 * serializer for each local name and namespace pair, creating and registering it on first request.
 */
using System.Xml;
namespace ojajd 
 { 
internal class PagingViewSerializer : umjqr
{
    public static PagingViewSerializer GetInstance(string namespaceUri, string localName)
    {
        // The cache key joins local name and namespace with a slash, so "View" and "urn:x" give
        // "View/urn:x"; a miss builds a new instance and registers it.
        PagingViewSerializer a = dmgng.nvwcg<PagingViewSerializer>(localName + "/" + namespaceUri);
        if (a == null)
        {
            a = new PagingViewSerializer(namespaceUri, localName);
            dmgng.kgqki(a);
        }
        return a;
    }

    public PagingViewSerializer(string namespaceUri, string localName)
      : base(namespaceUri, localName)
    {
    }

    public void Write(XmlWriter writer, flbwy value)
    {
        if (kjijm != null)
        {
            writer.WriteStartElement(dccey.puvvh(epsol), kjijm, epsol);
        }
        // MaxEntriesReturned is written only when this flag equals true, so the wrapper may be
        // left empty.
        if (value.igona == true)
        {
            uxlcw.euucl(writer, value.wjcpk, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", dymcd.izjcy);
        }
        if (kjijm != null)
        {
            writer.WriteEndElement();
        }
    }
}
}
