/*
 * Serializes a StartDate value to XML through an element descriptor. Get returns one shared
 * instance per name and namespace, creating and registering it on first use. Write optionally
 * wraps the value in an outer element.
 */
using System.Xml;
using bzqpg;
using Rebex;
using rvruq;
using sbjhn;
using szxeg;
using tklno;
using woiqh;
using zocmq;

namespace sbjhn
{
    internal class StartDateElement : rvruq.rvruq
    {
        public static new StartDateElement Get(string name, string namespaceUri)
        {
            // The lookup key joins namespace and name with "/", so repeated calls with the same
            // pair find the same cached instance.
            StartDateElement element = tklno.rytks<StartDateElement>(namespaceUri + "/" + name);
            if (element == null)
            {
                element = new StartDateElement(name, namespaceUri);
                // Registering the new instance lets later Get calls with this key reuse it instead
                // of building another.
                tklno.biwsx(element);
            }
            return element;
        }

        public StartDateElement(string name, string namespaceUri)
            : base(name, namespaceUri)
        {
        }

        public void Write(XmlWriter writer, hepxj value)
        {
            if (wsftj != null)
            {
                writer.WriteStartElement(dxlgf.cytfk(sccuy), wsftj, sccuy);
            }

            // Writes value.geero as a StartDate child, placed inside the wrapper when one was
            // opened.
            svshs.qejkv(writer, value.geero, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", azotx.zfdew);
            // Checks the same condition as the start element above, so the tags stay balanced.
            if (wsftj != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
