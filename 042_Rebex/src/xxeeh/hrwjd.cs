/*
 * Writes a jcgst value as an optional wrapper element holding MinimumSize and MaximumSize in the
 * types namespace. Each is passed to ylrii.kivny only when its flag is true. rsfxx reuses the
 * instance registered with zisuh for the same namespace and name, and otherwise builds and
 * registers one.
 */
using System.Net.Mail;
using System.Xml;

namespace xxeeh
{
    internal class hrwjd : sqdeb<jcgst>
    {
        public static hrwjd rsfxx(string name, string xmlNamespace)
        {
            hrwjd hrwjd0 = zisuh.wrqqn<hrwjd>(xmlNamespace + "/" + name);
            if (hrwjd0 == null)
            {
                hrwjd0 = new hrwjd(name, xmlNamespace);
                zisuh.gbcdu(hrwjd0);
            }
            return hrwjd0;
        }
        public hrwjd(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace)
        {
        }
        public override void mrrhq(System.Xml.XmlWriter writer, jcgst data)
        {
            if (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // cranw gates MinimumSize and ohotm gates MaximumSize separately. A false flag leaves
            // the element out rather than writing jnfea or noxco, and nothing in this method
            // compares the two bounds.
            if (data.cranw == true)
            {
                ylrii.kivny(
                        writer, 
                        data.jnfea, 
                        "MinimumSize", 
                        "http://schemas.microsoft.com/exchange/services/2006/types", 
                        psgpe.yshws);
            }
            if (data.ohotm == true)
            {
                ylrii.kivny(
                        writer, 
                        data.noxco, 
                        "MaximumSize", 
                        "http://schemas.microsoft.com/exchange/services/2006/types", 
                        psgpe.yshws);
            }
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
