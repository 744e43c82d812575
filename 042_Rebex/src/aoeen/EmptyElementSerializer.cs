/*
 * Writes an element carrying the configured name and namespace with no content, ignoring the value
 * passed in, and writes nothing when mfpqy is null. GetOrCreate returns one shared instance per
 * name and namespace pair.
 */
using System.Xml;
using System.Xml.Serialization;
namespace aoeen
{
    internal class EmptyElementSerializer : aopuy
    {
        public static EmptyElementSerializer GetOrCreate(
            string name, string ns)
        {
            // The cache key joins namespace and name with a slash: ns "urn:a" and name "Item" give
            // "urn:a/Item".
            EmptyElementSerializer serializer = vodre.shmiv<EmptyElementSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new EmptyElementSerializer(name, ns);
                // Registers the new instance so later calls with the same pair reuse it.
                vodre.fiqxt(serializer);
            }
            return serializer;
        }

        public EmptyElementSerializer(string name, string ns)
            : base(name, ns)
        {
        }

        public void Write(
            XmlWriter writer, eupty value)
        {
            if (mfpqy != null)
            {
                writer.WriteStartElement(xmzcm.abtqr(rwbjf), mfpqy, rwbjf);
            }
            // Repeats the earlier check so an end tag is written only after a matching start tag.
            if (mfpqy != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
