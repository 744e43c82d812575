/*
 * Looks up an XML element name by its namespace and local name, creating and registering a new
 * instance when none is found. It can write that element as an empty element, a start tag
 * immediately closed.
 */
using pgenu;
using Rebex.Security.Authentication;
using System.Xml;
using Rebex;


namespace pghaz
{
    internal class XmlElementName : revbh
    {
        public static XmlElementName GetOrCreate(string localName, string namespaceUri)
        {

            // The lookup key joins namespace and local name with a slash, for example
            // "urn:a/item".
            var elementName = eqcxy.chjjr<XmlElementName>(namespaceUri + "/" + localName);
            if (elementName == null)
            {

                elementName = new XmlElementName(localName, namespaceUri);
                eqcxy.mylhb(elementName);
            }
            return elementName;
        }
        public XmlElementName(string localName, string namespaceUri): base(localName, namespaceUri)
        {}
        public void WriteEmpty(XmlWriter p_writer, ujnrk p_context)
        {
            if (qdfsi != null)
            {
                // The prefix comes from ejesk, which is also passed as the namespace. Nothing is
                // written when qdfsi is null.
                p_writer.WriteStartElement(dfvjb.rtdul(ejesk), qdfsi, ejesk);
            }
            if (qdfsi != null)
            {
                p_writer.WriteEndElement();
            }

        }
	}
}
