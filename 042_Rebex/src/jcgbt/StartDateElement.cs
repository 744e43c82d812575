/*
 * Writes a StartDate value in the Exchange types namespace, optionally inside a wrapper element,
 * and returns instances looked up by a namespace-and-name key, creating and registering one when
 * the lookup yields null.
 */
using System.Xml;

namespace jcgbt
{
    internal class StartDateElement : seqty
    {
        public static StartDateElement GetOrCreate(string name, string ns)
        {
            // The key joins ns and name with a slash, so ns "urn:x" and name "Start" give
            // "urn:x/Start".
            StartDateElement element = zbsjj.xnltw<StartDateElement>(ns + "/" + name);
            bool notCached = element == null;
            if (notCached)
            {
                element = new StartDateElement(name, ns);
                zbsjj.fbptp(element);
            }
            return element;
        }

        public StartDateElement(string name, string ns) : base(name, ns)
        {
        }

        public void WriteStartDate(System.Xml.XmlWriter writer, ehkil source)
        {
            bool hasWrapper = this.qrzii != null;
            if (hasWrapper)
            {
                // The wrapper uses qrzii as its local name and xpwoc as its namespace, and it is
                // closed under the same null check.
                writer.WriteStartElement(bldbr.viill(this.xpwoc), this.qrzii, this.xpwoc);
            }
            bcjwg.rafnc(writer, source.aqbfl, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", yqyxw.peggs);
            bool closeWrapper = this.qrzii != null;
            if (closeWrapper)
            {
                writer.WriteEndElement();
            }
        }
    }
}
