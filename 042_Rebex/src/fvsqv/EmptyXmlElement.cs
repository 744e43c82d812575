/*
 * Writes an element with no content to an XmlWriter; GetOrCreate supplies instances looked up by
 * namespace and name.
 */
using System.Xml;

namespace fvsqv
{
    internal class EmptyXmlElement : rmesq
    {
        public static EmptyXmlElement GetOrCreate(string name, string ns)
        {
            // The key joins namespace and name with a slash, e.g. "urn:a" and "b" give "urn:a/b";
            // a null result leads to building one and passing it to gqesh.ruimz.
            EmptyXmlElement obj = gqesh.krvcw<EmptyXmlElement>(ns + "/" + name);
            if (obj == null)
            {
                obj = new EmptyXmlElement(name, ns);
                gqesh.ruimz(obj);
            }

            return obj;
        }

        public EmptyXmlElement(string name, string ns)
            : base(name, ns)
        {
        }

        public void Write(XmlWriter writer, cwxeg context)
        {
            // Start and end share the same null check, which keeps them paired; nothing is written
            // between them.
            if (quclf != null)
            {
                writer.WriteStartElement(ubpoj.jakud(nqeqc), quclf, nqeqc);
            }

            if (quclf != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
