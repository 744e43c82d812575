/*
 * Gets elements by name and namespace, returning one found under a combined key or creating one
 * otherwise, and writes each as an XML element with no content.
 */
namespace Rebex.Exchange
{
    using System.Xml;
    using System.Net.Mail;

    internal class EmptyElement : UTY
    {
        public EmptyElement(string name, string xmlNamespace)
            : base(name, xmlNamespace)
        {
        }

        public static EmptyElement Get(string name, string xmlNamespace)
        {
            // The key joins namespace and name with a slash, so name "Item" in namespace "urn:x"
            // gives "urn:x/Item".
            EmptyElement element = CW.I<EmptyElement>(xmlNamespace + "/" + name);

            if (element == null)
            {
                element = new EmptyElement(name, xmlNamespace);
                CW.W(element);
            }

            return element;
        }

        public void Write(System.Xml.XmlWriter writer, FCP context)
        {
            // With a null name nothing is written; otherwise start and end are written back to
            // back, so the element is empty.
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
