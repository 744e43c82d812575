/*
 * Returns an EwsElement for a name and namespace, reusing one found through truwi.mpwss or
 * creating one and passing it to truwi.yaenw; WriteTo emits it as an empty XML element.
 */
using System.Xml;

namespace hljlg
{
    internal class EwsElement : xbzuv
    {
        public static EwsElement GetOrCreate(string elementName, string xmlNamespace)
        {

            EwsElement element;

            // The lookup key joins namespace and name with a slash, so namespace "n" and name
            // "Item" give "n/Item".
            EwsElement cached = truwi.mpwss<EwsElement>(xmlNamespace + "/" + elementName) ;

            if (cached == null)
            {
                element = new EwsElement(elementName, xmlNamespace);
                truwi.yaenw(element);
            }
            else
            {
                element = cached;
            }
            return element;
            
        }

        public EwsElement(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }
        public void WriteTo(XmlWriter writer, jkuig context)
        {
            if (this.ipybs != null)
            {
                // ipybs is the local name and hayfx the namespace; the prefix is taken from
                // hdfjh.wxjrt(hayfx).
                writer.WriteStartElement(hdfjh.wxjrt(this.hayfx), this.ipybs, this.hayfx);
            }
            if (this.ipybs != null)
            {
                writer.WriteEndElement();
            }
        }

    }
}
