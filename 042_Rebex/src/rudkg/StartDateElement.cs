/*
 * Writes a StartDate element in the Exchange types namespace, optionally inside a wrapper element,
 * and caches one instance per prefix and name so callers reuse it.
 */
using System.Xml;

namespace rudkg
{
    internal class StartDateElement : ukeen
    {
        public static StartDateElement GetOrCreate(string name, string prefix)
        {
            // The lookup key joins prefix and name with a slash, so name "Start" and prefix "t"
            // give "t/Start".
            StartDateElement element = tzomv.ieqoa<StartDateElement>(prefix + "/" + name);
            if (element == null)
            {
                element = new StartDateElement(name, prefix);
                tzomv.tyysn(element);
            }
            return element;
        }

        public StartDateElement(string name, string prefix) : base(name, prefix)
        {
        }

        public void Write(XmlWriter xmlWriter, udvdo value)
        {
            // The wrapper is opened only when rgtpb is set, and the end element below checks the
            // same condition so start and end calls stay paired.
            if (rgtpb != null)
            {
                xmlWriter.WriteStartElement(hjxpo.ggpqe(iduea), rgtpb, iduea);
            }
            sdrsw.blmry(xmlWriter, value.dpuch, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", gygvb.vqanh);
            if (rgtpb != null)
            {
                xmlWriter.WriteEndElement();
            }
        }
    }
}
