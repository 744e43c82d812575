/*
 * Writes an object holding one field-path choice as XML, optionally wrapped in an element.
 * GetSerializer reuses or creates and registers an instance per namespace and name. Serialize
 * checks the runtime type of value.litbe and hands it to one of three child serializers, which
 * write IndexedFieldURI, ExtendedFieldURI or FieldURI in the Exchange types namespace.
 */
using System.Xml;

namespace isowr
{
    internal class PathToUnindexedFieldSerializer : muxni
    {
        private pvgmz indexedFieldSerializer;
        private ilgzh extendedFieldSerializer;
        private nxatw fieldSerializer;

        // Methods
        public static PathToUnindexedFieldSerializer GetSerializer(string name, string namespaceUri)
        {
            // The lookup key joins namespace and name with a slash, so name "Path" in "urn:a"
            // gives "urn:a/Path"; only on null is a new instance built and passed to yfhnt.vaoey.
            PathToUnindexedFieldSerializer serializer = yfhnt.gxscx<PathToUnindexedFieldSerializer>(namespaceUri + "/" + name);
            if (serializer == null)
            {
                serializer = new PathToUnindexedFieldSerializer(name, namespaceUri);
                yfhnt.vaoey(serializer);
            }
            return serializer;
        }

        // Constructors
        public PathToUnindexedFieldSerializer(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }

        // Methods
        public void Serialize(XmlWriter writer, sjuqp value)
        {
            if (bmjeo != null) { writer.WriteStartElement(rftrk.xdadz(bsotp), bmjeo, bsotp); }
            if (value.litbe != null)
            {
                // These are exact type comparisons, so a subclass of qhttb, pzixh or rjikk matches
                // no branch, and nothing is written between the wrapper tags.
                if (value.litbe.GetType() == typeof(qhttb))
                {
                    indexedFieldSerializer = pvgmz.kzzja("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldSerializer.qzxrf(writer, (qhttb)(object)value.litbe);
                }
                if (value.litbe.GetType() == typeof(pzixh))
                {
                    extendedFieldSerializer = ilgzh.agmiz("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldSerializer.qzxrf(writer, (pzixh)(object)value.litbe);
                }
                if (value.litbe.GetType() == typeof(rjikk))
                {
                    fieldSerializer = nxatw.dheud("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldSerializer.qzxrf(writer, (rjikk)(object)value.litbe);
                }
            }
            // This uses the same bmjeo check as the start tag, so the end tag is written only when
            // a wrapper element was opened.
            if (bmjeo != null) { writer.WriteEndElement(); }
        }
    }
}
