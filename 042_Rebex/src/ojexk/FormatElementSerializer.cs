/*
 * Writes an enum value as a Format element, optionally inside a wrapper element, and shares one
 * serializer per name and namespace via a registry.
 */
namespace ojexk
{
    using System.Xml.Serialization;
    using System;
    using System.Xml;
    
    
    internal class FormatElementSerializer : ejeuo
    {
        public static FormatElementSerializer GetOrCreate(string localName, string namespaceUri)
        {
            // Key example: "urn:a" and "Body" give "urn:a/Body".
            FormatElementSerializer serializer = mluwk.sivpe < FormatElementSerializer > (namespaceUri + "/" + localName);
            if (serializer == null) {
                serializer = new FormatElementSerializer(localName, namespaceUri);
                // Registering lets later calls with the same key reuse this instance.
                mluwk.ipeum(serializer);
            }
            return serializer;
        }

        public FormatElementSerializer(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void Write(System.Xml.XmlWriter writer, jkivz value)
        {
            if (mfkyg != null) {
                writer.WriteStartElement(aqygr.bisub(ycsbe), mfkyg, ycsbe);
            }
            cygqj.yoqup(writer, (System.Enum)value.uyvrp, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", zlrvw.eryhb);
            // Same check as above, so the wrapper's start and end stay balanced.
            if (mfkyg != null) {
                writer.WriteEndElement();
            }
        }
    }
}
