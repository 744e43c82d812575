/*
 * Writes a StartDate value as XML and hands out instances through a lookup keyed by namespace and
 * local name, creating one when the lookup returns null. WriteStartDate can wrap the value in an
 * outer element.
 */
namespace ockpw
{
    using System.Runtime.CompilerServices;
    using System.Xml;
    
    internal class StartDateElement : avmny
    {

        public static StartDateElement GetOrCreate(string localName, string namespaceUri)
        {
            // The key joins the namespace URI, a slash and the local name; for example "urn:a" and
            // "Foo" give "urn:a/Foo".
            StartDateElement element = jtzuo.uvwhj<StartDateElement>(namespaceUri + '/' + localName);
            if (element == null)
            {
                element = new StartDateElement(localName, namespaceUri);
                jtzuo.zkmye(element);
            }

            return element;
        }

        public StartDateElement(string localName, string namespaceUri) : 
                base(localName, namespaceUri)
        {
        }

        public void WriteStartDate(XmlWriter writer, qmiyk value)
        {
            // With adyvh null there is no wrapper element, and this check must match the one below
            // so start and end tags stay balanced.
            if (adyvh != null)
            {
                writer.WriteStartElement(wtpmo.saqrw(glrhp), adyvh, glrhp);
            }

            // The inner element is always StartDate in the Exchange types namespace.
            ljntm.zfjrr(writer, value.abmsk, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", xcvjj.zhxds);
            
            if (adyvh != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
