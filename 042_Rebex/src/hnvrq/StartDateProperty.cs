/*
 * Provides a shared property object, found or registered by name and namespace, that writes an
 * item's ewmdz value as a StartDate element, optionally wrapped in an outer element.
 */
namespace hnvrq
{
    using System.Xml;

    internal class StartDateProperty : wsyut
    {
        public static StartDateProperty GetOrCreate(string name, string namespaceUri)
        {
            // The key joins namespace and name with a slash, so namespace "u" and name "n" give
            // "u/n"; null means nothing is registered yet.
            StartDateProperty property = kkzhh.yypwn<StartDateProperty>(namespaceUri + "/" + name);
            if (property != null)
            {
                return property;
            }
            property = new StartDateProperty(name, namespaceUri);
            // Registering the new instance lets later calls with the same pair reuse it.
            kkzhh.emmdr(property);
            return property;
        }

        public StartDateProperty(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }

        public void WriteValue(XmlWriter writer, wndbd item)
        {
            if (this.rsqso != null)
            {
                // rsqso is the wrapper's local name in namespace vornh, and its prefix is computed
                // from vornh.
                writer.WriteStartElement(dezow.otbwo(vornh), this.rsqso, this.vornh);
            }
            dwcbc.smsbq(writer, item.ewmdz, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", nwefp.zgoar);
            // The same check as the start element keeps the wrapper balanced.
            if (this.rsqso != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
