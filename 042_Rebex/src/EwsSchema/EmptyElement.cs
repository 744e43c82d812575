/*
 * Represents an XML element with no content, shared through a cache and written as a start tag
 * closed at once.
 */
using System.Xml;
using System.Xml.Serialization;

namespace EwsSchema 
{
    internal class EmptyElement : ElementBase {
        public static EmptyElement GetOrCreate(string p0, string p1) 
        {
            // Cache key is the second argument, a slash, then the first, so ("a","b") is looked up
            // as "b/a".
            EmptyElement a = ElementCache.Find<EmptyElement>(p1 + "/" + p0);
            if (a == null)
            {
                a = new EmptyElement(p0, p1);
                ElementCache.Add(a);
            };
            return a;
        }

        public EmptyElement(string p0, string p1):
            base(p0, p1) {
        }
        public void Write(System.Xml.XmlWriter p0, SerializationContext p1)
        {
            // With nothing written between, XmlWriter emits a self-closing tag; a null Name writes
            // nothing.
            if (Name != null) p0.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), Name, Namespace);
            if (Name != null) p0.WriteEndElement();
        }
    }
}
