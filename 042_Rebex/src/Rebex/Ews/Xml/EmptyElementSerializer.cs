/*
 * Writes an element with no content: a start tag closed at once, or nothing when the prefix field
 * is null. The EmptyElement argument is never read. Instances are shared through SerializerCache
 * under a key built from both constructor arguments.
 */
using System.Xml;
using Rebex.Net;
using Rebex.Mime.Headers;

namespace Rebex.Ews.Xml
{
    internal class EmptyElementSerializer : EwsElementSerializer
    {

        public static EmptyElementSerializer GetInstance(string p0, string p1)
        {
            // The key is the second argument, a slash, then the first, so ("A", "B") is looked up
            // as "B/A".
            EmptyElementSerializer current = SerializerCache.Get<EmptyElementSerializer>(p1 + "/" + p0);
            if (current == null)
            {
                current = new EmptyElementSerializer(p0, p1);
                SerializerCache.Add(current);
            }
            return current;
        }

        public EmptyElementSerializer(string p0, string p1)
            :
            base(p0, p1)
        {
        }

        public void Write(XmlWriter p0, EmptyElement p1)
        {
            if (prefix != null)
            {
                p0.WriteStartElement(XmlNamespaces.GetPrefix(namespaceUri), prefix, namespaceUri);
            }
            if (prefix != null)
            {
                p0.WriteEndElement();
            }
        }
    }
}
