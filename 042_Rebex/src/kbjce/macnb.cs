/*
 * Gets or creates element objects by namespace and local name, and writes each one as an empty XML
 * element, but only when rxhhw is set.
 */
using System;
using System.Xml;

namespace kbjce
{
    internal class macnb : nltzg
    {
        public static macnb qaxon (System.String localName, System.String namespaceUri)
        {
            // The lookup key joins the namespace and local name with a slash, so "urn:x" and "a"
            // give "urn:x/a".
            macnb element = dzjac.majdu<macnb>(namespaceUri+"/"+localName);
            if (element == null)
            {
                element = new macnb(localName, namespaceUri);
                dzjac.xfabu(element);
            }
            return element;
        }

        public macnb (System.String localName, System.String namespaceUri)
            : base (localName, namespaceUri)
        {
        }

        public void wamuj (XmlWriter writer, nxyjc context)
        {
            // The start and end calls use the same check, so the tags stay balanced, and nothing
            // is written when rxhhw is null.
            if (this.rxhhw != null)
                writer.WriteStartElement(ksoji.xfymx(this.drwie), this.rxhhw, this.drwie);
            if (this.rxhhw != null)
                writer.WriteEndElement();
        }
    }
}
