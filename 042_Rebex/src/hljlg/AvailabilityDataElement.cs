/*
 * Returns a shared element for a name and namespace, creating and registering one through truwi
 * when none is found, and writes it as an empty XML element.
 */
namespace hljlg
{
    internal class AvailabilityDataElement : xbzuv
    {
        public static AvailabilityDataElement GetOrCreate(string elementName, string xmlNamespace)
        {
            // The lookup key joins namespace and name with a slash, so "urn:x" and "a" give
            // "urn:x/a".
            AvailabilityDataElement element = truwi.mpwss<AvailabilityDataElement>(xmlNamespace + "/" + elementName);
            if (element == null)
            {
                element = new AvailabilityDataElement(elementName, xmlNamespace);
                truwi.yaenw(element);
            }

            return element;
        }

        public AvailabilityDataElement(string elementName, string xmlNamespace)
        : base(elementName, xmlNamespace)
        {
        }

        public void Write(System.Xml.XmlWriter writer, ssfyl context)
        {
            // When ipybs is null nothing is written; otherwise matching start and end tags are
            // written with no content between them.
            if (ipybs != null)
            {
                writer.WriteStartElement(hdfjh.wxjrt(hayfx), ipybs, hayfx);
            }

            if (ipybs != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
