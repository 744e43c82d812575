/*
 * Writes a value's bsvdv member as an Order element in the Exchange types namespace, optionally
 * inside a wrapper element; instances are looked up by key and created only when lookup returns
 * null.
 */
using System;

namespace ekzwm
{
    internal class kvlvx : ekzwm.flhhl
    {
        public static ekzwm.kvlvx thdsd(string elementName, string namespaceUri)
        {
            // The key is namespace URI, a slash, then element name, so "urn:x" with "Sort" gives
            // "urn:x/Sort".
            ekzwm.kvlvx ret = unlnv.ctsjp<ekzwm.kvlvx>(namespaceUri + '/' + elementName);
            if (ret == null)
            {
                ret = new ekzwm.kvlvx(elementName, namespaceUri);
                unlnv.zmwkj(ret);
            }
            return ret;
        }
        public kvlvx(System.String elementName, System.String namespaceUri)
            : base(elementName, namespaceUri) {
        }
        public void yvfaf(System.Xml.XmlWriter writer, ekzwm.lrqif value)
        {
            // With wwxre null no wrapper is written and Order lands in the writer's current
            // element.
            if (this.wwxre != null)
            {
                writer.WriteStartElement(tnwai.uylbc(this.epkmj), this.wwxre, this.epkmj);
            }
            
            ekzwm.kvlag.cwgxk(writer, value.bsvdv, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", iplsh.eedmi);
            
            if (this.wwxre != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
