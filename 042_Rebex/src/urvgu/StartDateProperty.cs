/*
 * Reuses or registers a StartDateProperty keyed by namespace and name, then writes an item's lrjdc
 * value as a StartDate XML element, optionally wrapped in an outer element.
 */
using System.Xml;

// ReSharper disable once CheckNamespace
namespace urvgu
{
    internal class StartDateProperty : kneyj
    {
        public static StartDateProperty GetOrCreate(string name, string namespaceUri)
        {
            // The key joins namespace and name with a slash, so "urn:a" and "Start" give
            // "urn:a/Start".
            StartDateProperty property = anpth.ghoka<StartDateProperty>(namespaceUri + "/" + name);
            if (property == null)
            {
                property = new StartDateProperty(name, namespaceUri);
                // Registering lets later calls with the same pair return this instance.
                anpth.wnekf(property);
            }

            return property;
        }

        public StartDateProperty(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }

        public void WriteValue(XmlWriter writer, dkoqw item)
        {
            // The wrapper element and its closing tag are written only when qgdkq is set.
            if (qgdkq != null)
                writer.WriteStartElement(wcmtb.mcoxh(rafxx), qgdkq, rafxx);
            gneji.docyw(writer, item.lrjdc, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", vyhmc.ypbsu);
            if (qgdkq != null)
                writer.WriteEndElement();
        }
    }
}
