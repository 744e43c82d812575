/*
 * Writes an empty XML element and keeps one serializer per namespace and name pair in the cfhqc
 * lookup; nothing is written when nmhzu is null.
 */
using sxutx;

namespace hsppt
{
    internal class EmptyElementSerializer : itdzm
    {
        public static EmptyElementSerializer GetInstance(string name, string ns)
        {
            // The lookup key joins namespace and name with a slash, e.g. ns "urn:a" and name "X"
            // give "urn:a/X".
            EmptyElementSerializer serializer = cfhqc.xrmwu<EmptyElementSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                // On a miss, the new instance is registered through cfhqc.ajxea.
                serializer = new EmptyElementSerializer(name, ns);
                cfhqc.ajxea(serializer);
            }
            return serializer;
        }

        public EmptyElementSerializer(string name, string ns) : base(name, ns)
        {
        }

        public void Write(System.Xml.XmlWriter writer, dtwil value)
        {
            if (nmhzu != null)
            {
                // The prefix comes from ddaea.syxrb applied to wtppd, which is also the namespace
                // URI.
                writer.WriteStartElement(ddaea.syxrb(wtppd), nmhzu, wtppd);
            }
            if (nmhzu != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
