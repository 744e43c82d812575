/*
 * Writes an enum value as a Format element in the Exchange types namespace, optionally inside a
 * wrapper element, and reuses one serializer per name and namespace.
 */
namespace iivul {
    using System;

    internal class FormatElementSerializer : epolu
    {
        public static FormatElementSerializer GetInstance(string name, string namespaceUri) {
            // The lookup key joins namespace and name with a slash, so namespace "urn:x" and name
            // "Foo" give "urn:x/Foo"; a null result creates and registers a new instance.
            FormatElementSerializer serializer = nsyjw.uawbk<FormatElementSerializer>(namespaceUri + "/" + name);
            if (serializer == null) {
                serializer = new FormatElementSerializer(name, namespaceUri);
                nsyjw.kqdce(serializer);
            }
            return serializer;
        }
        public FormatElementSerializer(string name, string namespaceUri) : base(name, namespaceUri) {
        }
        public void WriteFormat(System.Xml.XmlWriter writer, iivul.cgbef value) {
            if (lpcue != null) {
                writer.WriteStartElement(jyfoi.otyht(cslbf), lpcue, cslbf);
            }
            ohthr.gwpes(writer, (System.Enum)value.gidkc, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", ymvxl.iadvw);
            if (lpcue != null) {
                writer.WriteEndElement();
            }
        }
    }
}
