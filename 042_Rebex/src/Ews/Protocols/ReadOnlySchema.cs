/*
 * Writes two field-order shapes as XML: one carries the sort direction as an `Order` attribute,
 * and the other holds a single field path as a child element. Each schema is looked up in
 * `SchemaCache` under the key context + "/" + name, and it is created and added to the cache only
 * when the lookup returns null. Each `Write` method wraps its output in its own element only when
 * `ElementName` is non-null. The elements variant hands its child to a path schema that it fetches
 * from the same cache.
 */
#pragma warning disable 1591
namespace Ews.Protocols {
    using System;


    using System.Xml.Serialization;

    internal class FieldOrderAttributesSchema : SchemaBase {
        
        /// <summary>
        /// With name "X" and context "ns", the cache key is "ns/X". Later calls with the same pair
        /// return the cached instance.
        /// </summary>
        public static FieldOrderAttributesSchema GetSchema(string name, string context) {
            FieldOrderAttributesSchema schema = ((FieldOrderAttributesSchema)(SchemaCache.Get<FieldOrderAttributesSchema>(((context + ("/" + name))))));
            if ((schema == null)) {
                schema = new FieldOrderAttributesSchema(name, context);
                SchemaCache.Add(schema);
            }
            return schema;
        }

        public FieldOrderAttributesSchema(string name, string ns) : 
                base(name, ns) {
        }

        /// <summary>
        /// When `ElementName` is null, no wrapper is written, so the `Order` attribute lands on
        /// whatever element the caller has open.
        /// </summary>
        public void Write(System.Xml.XmlWriter writer, FieldOrderAttributes instance) {
            if ((this.ElementName != null)) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(this.Namespace), this.ElementName, this.Namespace);
            }
            XmlWriterHelper.WriteEnumAttribute(writer, ((System.Enum)(instance.Order)), "Order", "http://schemas.microsoft.com/exchange/services/2006/types", ((XmlValueFormat)(XmlValueFormat.Default)));
            if ((this.ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    internal class FieldOrderElementsSchema : SchemaBase {
        
        /// <summary>
        /// These fields only hold the path schema fetched by the most recent `Write`, and they are
        /// reassigned on each matching call.
        /// </summary>
        private PathToIndexedFieldSchema indexedFieldSchema;
        
        private PathToExtendedFieldSchema extendedFieldSchema;
        
        private PathToUnindexedFieldSchema unindexedFieldSchema;
        
        public static FieldOrderElementsSchema GetSchema(string name, string context) {
            FieldOrderElementsSchema schema = ((FieldOrderElementsSchema)(SchemaCache.Get<FieldOrderElementsSchema>(((context + ("/" + name))))));
            if ((schema == null)) {
                schema = new FieldOrderElementsSchema(name, context);
                SchemaCache.Add(schema);
            }
            return schema;
        }
        
        public FieldOrderElementsSchema(string name, string ns) : 
                base(name, ns) {
        }
        
        public void Write(System.Xml.XmlWriter writer, FieldOrderElements instance) {
            if ((this.ElementName != null)) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(this.Namespace), this.ElementName, this.Namespace);
            }
            // Dispatch uses exact runtime type equality, so a subclass of these path types or any
            // other type writes no child. A null `Item` also writes no child.
            if ((instance.Item != null)) {
                if ((instance.Item.GetType() == typeof(PathToIndexedField))) {
                    this.indexedFieldSchema = PathToIndexedFieldSchema.GetSchema("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.indexedFieldSchema.Write(writer, ((PathToIndexedField)((object)instance.Item)));
                }
                if ((instance.Item.GetType() == typeof(PathToExtendedField))) {
                    this.extendedFieldSchema = PathToExtendedFieldSchema.GetSchema("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.extendedFieldSchema.Write(writer, ((PathToExtendedField)((object)instance.Item)));
                }
                if ((instance.Item.GetType() == typeof(PathToUnindexedField))) {
                    this.unindexedFieldSchema = PathToUnindexedFieldSchema.GetSchema("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.unindexedFieldSchema.Write(writer, ((PathToUnindexedField)((object)instance.Item)));
                }
            }
            // This end tag pairs with the start tag written only under the same condition.
            if ((this.ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
#pragma warning restore 1591
