/*
 * Finds or creates a shared serializer for one namespace and element-name pair, and writes that
 * element with no content, using the namespace prefix that RTY.Q gives.
 */
namespace Rebex.Exchange
{
    using System.Xml;

    internal class KMY : UTY
    {
        public KMY(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public static KMY YT(string elementName, string xmlNamespace)
        {
            // The lookup key joins the namespace and the name with a slash, so "urn:a" and "Item"
            // give "urn:a/Item".
            KMY serializer = CW.I<KMY>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new KMY(elementName, xmlNamespace);
                // Registering it lets later calls with the same pair get this instance back.
                CW.W(serializer);
            }
            return serializer;
        }

        public void ZT(XmlWriter writer, AND instance)
        {
            // With a null name, nothing is written.
            if (ElementName != null)
            {
                writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
