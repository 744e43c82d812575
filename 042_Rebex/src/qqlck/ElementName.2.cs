/*
 * Finds or creates an ElementName for a namespace URI and local name, registering new ones through
 * aheko, and writes it as an empty XML element.
 */
namespace qqlck
{
    using System.Security.Cryptography;
    using System.Xml;
    using System.Security.Cryptography.X509Certificates;
    using System.Net.Security;
    using System.Net.Sockets;
    using System.Net.Mail;
    using System.CodeDom.Compiler;

    internal class ElementName : rxrbu
    {
        public static ElementName Get(string localName, string namespaceUri)
        {
            // For "urn:x" and "a" the lookup key is "urn:x/a".
            ElementName element = aheko.pspye<ElementName>((namespaceUri + "/" + localName));
            if ((element == null))
            {
                element = new ElementName(localName, namespaceUri);
                aheko.lcjnd(element);
            }
            return element;
        }

        public ElementName(string localName, string namespaceUri) :
                base(localName, namespaceUri)
        {
        }

        public void Write(System.Xml.XmlWriter writer, uctmy context)
        {
            if ((pxdho != null))
            {
                // pxdho is the local name and ljalu the namespace; the prefix comes from
                // cidzy.buryk.
                writer.WriteStartElement(cidzy.buryk(ljalu), pxdho, ljalu);
            }
            // Same test as above keeps start and end paired; a null pxdho writes nothing.
            if ((pxdho != null))
            {
                writer.WriteEndElement();
            }
        }
    }
}
