/*
 * Writes a paging view as an element whose only possible child is MaxEntriesReturned, an integer
 * in the Exchange types namespace. Instances are reused through SerializerCache with the same key
 * scheme as EmptyElementSerializer.
 */
using System.Xml;
using Rebex.Net;
using Rebex.Mime.Headers;

namespace Rebex.Ews.Xml
{
    internal class PagingViewSerializer : EwsElementSerializer
    {

        public static PagingViewSerializer GetInstance(string p0, string p1)
        {
            PagingViewSerializer current = SerializerCache.Get<PagingViewSerializer>(p1 + "/" + p0);
            if (current == null)
            {
                current = new PagingViewSerializer(p0, p1);
                SerializerCache.Add(current);
            }
            return current;
        }

        public PagingViewSerializer(string p0, string p1)
            :
            base(p0, p1)
        {
        }

        public void Write(XmlWriter p0, PagingView p1)
        {
            if (prefix != null)
            {
                // The field named prefix is passed as the local name, and the real prefix comes
                // from namespaceUri. When prefix is null the wrapper is skipped, but the child may
                // still be written.
                p0.WriteStartElement(XmlNamespaces.GetPrefix(namespaceUri), prefix, namespaceUri);
            }
            // An unset limit writes no child, leaving an empty wrapper.
            if (p1.HasMaxEntriesReturned)
            {
                XmlValueWriter.WriteElement(p0, p1.MaxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", ValueKind.Integer);
            }
            if (prefix != null)
            {
                p0.WriteEndElement();
            }
        }
    }
}
