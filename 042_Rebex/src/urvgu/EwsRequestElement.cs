/*
 * Gets element instances from a keyed lookup, creating them when missing, and writes each as an
 * empty XML element.
 */
namespace urvgu
{
    internal class EwsRequestElement : kneyj
    {
        public static EwsRequestElement GetOrCreate(string name, string namespaceUri)
        {
            // The lookup key joins namespace and name with a slash, so "urn:a" and "Get" give
            // "urn:a/Get".
            EwsRequestElement element = anpth.ghoka<EwsRequestElement>(namespaceUri + "/" + name);
            // A new instance is built only when the lookup fails, and is then handed to
            // anpth.wnekf.
            if (element == null)
            {
                element = new EwsRequestElement(name, namespaceUri);
                anpth.wnekf(element);
            }
            return element;
        }

        public EwsRequestElement(string name, string namespaceUri)
            : base(name, namespaceUri)
        {
        }

        public void WriteElement(System.Xml.XmlWriter writer, uhoyu context)
        {
            // With qgdkq null nothing is written; otherwise the start and end pair makes an empty
            // element whose prefix comes from wcmtb.mcoxh applied to rafxx.
            if (qgdkq != null)
            {
                writer.WriteStartElement(wcmtb.mcoxh(rafxx), qgdkq, rafxx);
            }
            if (qgdkq != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
