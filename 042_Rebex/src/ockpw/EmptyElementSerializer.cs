/*
 * Produces serializers that write an empty element, keeping one shared instance per namespace and
 * local name through a lookup in jtzuo.
 */
using System.Xml;

namespace ockpw
{
    internal class EmptyElementSerializer : avmny
    {
        public static EmptyElementSerializer GetOrCreate(string localName, string namespaceUri)
        {
            // The key joins namespace and name with a slash, so "urn:a" and "b" give "urn:a/b"; on
            // a miss a new instance is created and registered.
            EmptyElementSerializer serializer = jtzuo.uvwhj<EmptyElementSerializer>(namespaceUri + "/" + localName);

            if (serializer == null)
            {
                serializer = new EmptyElementSerializer(localName, namespaceUri);
                jtzuo.zkmye(serializer);
            }

            return serializer;
        }


        public EmptyElementSerializer(string localName, string namespaceUri)  : base(localName, namespaceUri)
        {
        }

        public void Write(System.Xml.XmlWriter writer, yrvin value)
        {
            // The value is ignored, and the start and end tags are written back to back, so the
            // element is empty; nothing is written while adyvh is null.
            if (adyvh != null)
                writer.WriteStartElement(wtpmo.saqrw(glrhp), adyvh, glrhp);

            if (adyvh != null)
                writer.WriteEndElement();
        }
    }
}
