/*
 * Writes a value's format enum to XML, optionally inside a wrapper element. GetOrCreate returns a
 * shared instance per namespace and element name, building and registering one when none is found;
 * Write then emits the wrapper start, the Format element, and the wrapper end.
 */
namespace iygxx
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    // Serialize
    internal class FormatElementSerializer : fcrvq
    {
        public static FormatElementSerializer GetOrCreate(string elementName, string namespaceUri)
        {
            // The lookup key joins the two parts with a slash, so "urn:x" and "Item" give
            // "urn:x/Item".
            FormatElementSerializer serializer = lvzpn.ozsxj<FormatElementSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null)
            {
                serializer = new FormatElementSerializer(elementName, namespaceUri);
                lvzpn.yptgy(serializer);
            }

            return serializer;
        }

        public FormatElementSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
        {
        }

        public void Write(XmlWriter writer, jnocz value)
        {
            // The wrapper is written only when ckpup is set, and the same test guards the closing
            // call so start and end stay paired.
            if (ckpup != null)
            {
                writer.WriteStartElement(cjbdg.jgccc(abskx), ckpup, abskx);
            }

            // The value must hold an enum in kakhz, or the cast fails.
            jzsjk.qynbw(writer, (Enum)value.kakhz, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", nfifo.sgwlj);
            if (ckpup != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
