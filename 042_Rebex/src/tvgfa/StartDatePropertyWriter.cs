/*
 * Writes an item's hiuxr value as a StartDate element in the Exchange types namespace, wrapped in
 * an outer element when lulcw is set. GetOrCreate reuses instances kept under a
 * namespace-plus-name key.
 */
using System.Xml;

namespace tvgfa
{
    internal class StartDatePropertyWriter : fcnwt
    {
        public static StartDatePropertyWriter GetOrCreate(string name, string namespaceUri)
        {
            // The key joins namespaceUri and name with a slash, so "urn:a" and "Prop" give
            // "urn:a/Prop".
            var instance = ibqnk.wswpj<StartDatePropertyWriter>(namespaceUri + "/" + name);
            if (instance == null)
            {
                instance = new StartDatePropertyWriter(name, namespaceUri);
                ibqnk.nqsjo(instance);
            }
            return instance;
        }

        public StartDatePropertyWriter(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }

        public void Write(XmlWriter writer, bdwkl item)
        {
            if (lulcw != null)
            {
                writer.WriteStartElement(iutph.pxsue(hbkmc), lulcw, hbkmc);
            }
            bfcky.dyngi(writer, item.hiuxr, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", lxbms.jotfa);
            // Repeats the earlier lulcw check so that WriteEndElement runs only when a wrapper
            // element was opened.
            if (lulcw != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
