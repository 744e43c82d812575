/*
 * Writes a sort order value as XML: one Order child in the Exchange types namespace, inside an
 * optional wrapper element. GetOrCreate reuses instances cached by namespace and element name.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;

namespace hsppt
{
    internal class SortOrderSerializer : itdzm
    {
        public static SortOrderSerializer GetOrCreate(string elementName, string namespaceUri)
        {
            var serializer = cfhqc.xrmwu<SortOrderSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null)
            {
                serializer = new SortOrderSerializer(elementName, namespaceUri);
                cfhqc.ajxea(serializer);
            }
            return serializer;
        } public SortOrderSerializer(string name, string ns) : base(name, ns) { }
        public void Serialize(System.Xml.XmlWriter writer, oejfq value)
        {
            if (nmhzu != null)
                writer.WriteStartElement(ddaea.syxrb(wtppd), nmhzu, wtppd);
            // ecvkr is cast to System.Enum so that one shared helper can write it as the Order
            // element.
            wyxxy.pcyxo(writer, (System.Enum)value.ecvkr, "Order", @"http://schemas.microsoft.com/exchange/services/2006/types", wbmsz.npueu);
            if (nmhzu != null)
                writer.WriteEndElement();
        }
    }

}
