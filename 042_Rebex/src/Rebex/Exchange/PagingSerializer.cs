/*
 * Writes a paging element whose only possible child is MaxEntriesReturned, taken from value.D.
 * GetInstance reuses an instance found under the namespace/elementName key, or creates and
 * registers a new one with HO.M.
 */
namespace Rebex.Exchange
{
    using Rebex;
    using System.Xml;
    using System.Xml.Serialization;

    internal class PagingSerializer : ITE
    {
        public PagingSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public static PagingSerializer GetInstance(string elementName, string xmlNamespace)
        {
            // The key has the same format as in the other serializers, for example "urn:a/Paging".
            PagingSerializer serializer = HO.Q<PagingSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new PagingSerializer(elementName, xmlNamespace);
                HO.M(serializer);
            }
            return serializer;
        }

        public void Write(System.Xml.XmlWriter writer, UVW value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            // When value.J is false, the child is left out, and the wrapper is written with no
            // content.
            if (value.J)
            {
                ValueWriter.J(writer, value.D, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
            }
            // This is checked again so that an end tag is only written if a start tag was written.
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
