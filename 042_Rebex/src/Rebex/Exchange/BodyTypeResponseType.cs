/*
 * Writes a body-type enumeration value as XML, sharing one registered schema type per namespace
 * and element pair.
 */
namespace Rebex.Exchange
{
    using System;

    internal class BodyTypeResponseType : EnumerationTypeBase
    {
        public BodyTypeResponseType(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        /// <summary>
        /// Looks up the type under the key "namespace/element" (for example "ns" and "Body" give
        /// "ns/Body") and creates and registers a new one only when Find returns null.
        /// </summary>
        public static BodyTypeResponseType Register(string elementName, string xmlNamespace)
        {
            string key = xmlNamespace + "/" + elementName;
            BodyTypeResponseType type = SchemaType.Find<BodyTypeResponseType>(key);
            if (type == null)
            {
                type = new BodyTypeResponseType(elementName, xmlNamespace);
                SchemaType.Register(type);
            }
            return type;
        }

        public void WriteValue(System.Xml.XmlWriter writer, EnumValue value)
        {
            // With a null ElementName no wrapping element is written, so the start and end calls
            // must stay under matching checks.
            if (this.ElementName != null)
            {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(base.XmlNamespace), this.ElementName, base.XmlNamespace);
            }
            // The cast needs value.Value to hold an Enum, or it throws.
            ValueWriter.Write(writer, (Enum) value.Value, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", EnumMapping.BodyType);
            if (this.ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
