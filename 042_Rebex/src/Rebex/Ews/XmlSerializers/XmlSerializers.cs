/*
 * Writes query parts to XML: a field order becomes an Order attribute, and a path becomes one of
 * three URI child elements, picked by the path's exact runtime type. Each serializer comes from a
 * static GetInstance. It reuses a cached instance keyed by type and namespace, and creates and
 * caches one when none is found. Serialize opens and closes a wrapper element only when
 * ElementName is set; otherwise the content is written inside whatever element the caller already
 * has open.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
namespace Rebex.Ews.XmlSerializers {
    internal class FieldOrderSerializer : TypedSerializerBase {
        public static FieldOrderSerializer GetInstance(string ns, string type) {
            // The cache key joins type and namespace with a slash, so type "FieldOrder" with
            // namespace "ns" looks up "FieldOrder/ns".
            FieldOrderSerializer typedSerializer = SerializerCache.Get<FieldOrderSerializer>(type + "/" + ns);
            if (typedSerializer == null) {
                typedSerializer = new FieldOrderSerializer(ns, type);
                SerializerCache.Add(typedSerializer);
            }
            return typedSerializer;
        }

        public FieldOrderSerializer(string ns, string type) : base(ns, type) { }

        public void Serialize(System.Xml.XmlWriter writer, FieldOrder value) {
            if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);
            // Order is written as an attribute of the element that is currently open, so the start
            // element above must be written before it.
            XmlWriterHelper.WriteEnum(writer, value.Order, @"Order", @"http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Attribute);
            if (ElementName != null) writer.WriteEndElement();
        }
    }

    internal class PathToElementSerializer : TypedSerializerBase {

        /// <summary>
        /// These fields are reassigned on every Serialize call and hold only the serializer fetched
        /// most recently.
        /// </summary>
        private IndexedFieldUriSerializer indexedFieldSerializer;
        private ExtendedFieldUriSerializer extendedFieldSerializer;
        private FieldUriSerializer fieldSerializer;

        public static PathToElementSerializer GetInstance(string ns, string type) {
            PathToElementSerializer typedSerializer = SerializerCache.Get<PathToElementSerializer>(type + "/" + ns);
            if (typedSerializer == null) {
                typedSerializer = new PathToElementSerializer(ns, type);
                SerializerCache.Add(typedSerializer);
            }
            return typedSerializer;
        }

        public PathToElementSerializer(string ns, string type) : base(ns, type) { }

        public void Serialize(System.Xml.XmlWriter writer, PathToElement value) {
            if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);
            // A null Path leaves the wrapper element empty, or writes nothing at all when
            // ElementName is null.
            if (value.Path != null) {
                // The match is on the exact runtime type, so an instance of a subclass of these
                // path types matches no branch and no child is written.
                if (value.Path.GetType() == typeof(PathToIndexedField)) {
                    indexedFieldSerializer = IndexedFieldUriSerializer.GetInstance(@"IndexedFieldURI", @"http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldSerializer.Serialize(writer, ((PathToIndexedField)(value.Path)));
                }
                if (value.Path.GetType() == typeof(PathToExtendedField)) {
                    extendedFieldSerializer = ExtendedFieldUriSerializer.GetInstance(@"ExtendedFieldURI", @"http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldSerializer.Serialize(writer, ((PathToExtendedField)(value.Path)));
                }
                if (value.Path.GetType() == typeof(PathToUnindexedField)) {
                    fieldSerializer = FieldUriSerializer.GetInstance(@"FieldURI", @"http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldSerializer.Serialize(writer, ((PathToUnindexedField)(value.Path)));
                }
            }
            if (ElementName != null) writer.WriteEndElement();
        }
    }
}
