/*
 * Writes an element carrying only a Format attribute taken from a node, reusing one instance per
 * name and namespace through a shared cache. GetOrCreate returns the cached instance, or creates
 * and registers one on a miss.
 */
using System.Net.Mime;
using System.Xml;

using Rebex.Helpers;
using Rebex.Net;
using Rebex.Mail;


namespace Rebex.Ews.Internal
{
    internal class EwsFormatElement : EwsElement
    {
        public static EwsFormatElement GetOrCreate(string elementName, string xmlNamespace)
        {
            // The cache key joins namespace and name with a slash, so "ns" and "Item" give
            // "ns/Item".
            EwsFormatElement ethSoapHeader = EwsElementCache.Find<EwsFormatElement>((xmlNamespace + "/") + elementName);
            if (ethSoapHeader == null)
            {
                ethSoapHeader = new EwsFormatElement(elementName, xmlNamespace);
                EwsElementCache.Register(ethSoapHeader);
            }
            return ethSoapHeader;
        }

        public EwsFormatElement(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public void WriteFormat(XmlWriter writer, EwsNode node)
        {
            // With no element name, no wrapper is written, and the attribute lands on whichever
            // element the writer currently has open.
            if (this.ElementName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }

            XmlWriterHelper.WriteEnumAttribute(writer, node.Format, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", EnumFormat.Default);

            if (this.ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
