/*
 * Writes a DefaultShapeNames value as XML, keeping one shared instance per namespace and element
 * pair in OpSchema. Write wraps the Format child in its own element only when ElementName is set.
 */
using System.Xml;

namespace Rebex.Net.Ews
{
    internal class DefaultShapeNamesType : Op
    {
        public static DefaultShapeNamesType GetInstance(string elementName, string xmlNamespace)
        {
            DefaultShapeNamesType ct;
            // The namespace and element name are joined with "/", so "ns" and "Shape" give the key
            // "ns/Shape".
            var key = xmlNamespace + "/" + elementName;
            ct = OpSchema.FindType<DefaultShapeNamesType>(key);
            // On a miss the new instance is registered, so later calls with the same pair reuse
            // it.
            if (ct is null)
            {
                ct = new DefaultShapeNamesType(elementName, xmlNamespace);
                OpSchema.AddType(ct);
            }
            return ct;
        }

        public DefaultShapeNamesType(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public void Write (XmlWriter writer, DefaultShapeNames op)
        {
            // start tag
            if (ElementName != null)
            {
                var prefix = NamespacePrefixes.GetPrefix(XmlNamespace);
                writer.WriteStartElement(prefix, ElementName, XmlNamespace);
            }
            XmlWriterHelper.WriteEnumElement(writer, op.Format, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", ShapeTypeType.Instance);
            // The end tag is written only when a start tag was opened, which keeps the elements
            // balanced.
            if (ElementName != null)
                writer.WriteEndElement();
        }
    }
}
