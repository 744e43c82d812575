/*
 * Holds one StartDateElementType per key in SchemaTypeRegistry and writes a document's Date as the
 * StartDate element, wrapped in an outer element when m_prefix is set.
 */
namespace xdati {
    using System.Xml;

    /// <summary>
    /// Class representing schema element 'StartDateElementType'.
    /// </summary>
    internal class StartDateElementType : StartDateElementBaseType {
        public static StartDateElementType GetOrCreate(string name, string ns) {
            // The lookup key joins namespace and name with a slash, so ns "a" and name "b" give
            // "a/b".
            StartDateElementType result = SchemaTypeRegistry.GetSchemaBaseType<StartDateElementType>(ns + "/" + name);
            if ( result == null ) {
                result = new StartDateElementType(name,ns);
                SchemaTypeRegistry.PutSchemaBaseType(result);
            }
            return result;
        }

        public StartDateElementType(string name, string ns)
            : base(name,ns) {
        }

        public void WriteContent(XmlWriter writer, SchemaDocument doc) {
            // This check must match the one before WriteEndElement so the start and end tags pair
            // up; m_prefix is passed as the local name.
            if ( m_prefix != null) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(m_namespace), m_prefix, m_namespace);
            }

            // Writes doc.Date in date-only format, whether or not the outer element is written.
            XmlValueWriter.SaveElementContent(writer,doc.Date, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", DateTimeFormatType.Date);


            if ( m_prefix != null) {
                writer.WriteEndElement();
            }
        }
    }
}
