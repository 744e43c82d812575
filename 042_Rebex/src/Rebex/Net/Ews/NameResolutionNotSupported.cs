/*
 * Writes a value as an empty XML element, reusing serializer instances found in a registry by a
 * key built from both constructor strings.
 */
using System.Xml;

namespace Rebex.Net.Ews {
    internal class NameResolutionNotSupported : XmlTypeSerializer {
        public static NameResolutionNotSupported GetOrCreate(string p0, string p1) {
            // The key joins p1, a slash and p0, so p0 "a" and p1 "b" give "b/a".
            NameResolutionNotSupported sv = SerializerRegistry.Find<NameResolutionNotSupported>(p1 + "/" + p0);
            if (sv == null) {
                sv = new NameResolutionNotSupported(p0, p1);
                SerializerRegistry.Register(sv);
            }
            return sv;
        }
        public NameResolutionNotSupported(string p0, string p1) : base(p0, p1) {
        }
        public void Write(XmlWriter p0, NameResolutionNotSupportedValue p1) {
            // Nothing from p1 is written; a null ElementName writes nothing at all.
            if (ElementName != null) {
                p0.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), ElementName, Namespace);
            }
            if (ElementName != null) {
                p0.WriteEndElement();
            }
        }
    }
}
