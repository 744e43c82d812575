/*
 * Writes an XML element with no content, reusing one cached instance for each pair of element name
 * and namespace.
 */
using qbmws;

namespace qbmws
{
    internal class EmptyTypeSerializer : dxehg
    {
        public static EmptyTypeSerializer GetInstance(string elementName, string elementNamespace)
        {
            // The cache key is the namespace, a slash, then the name, so "ns" and "Item" give
            // "ns/Item". On a miss, a new instance is built and registered.
            EmptyTypeSerializer @as = hcvwu.ciszh<EmptyTypeSerializer>(elementNamespace + "/" + elementName);
            if(@as == null)
            {
                @as = new EmptyTypeSerializer(elementName, elementNamespace);
                hcvwu.zrlad(@as);
            }
            return @as;
        }

        public EmptyTypeSerializer(string elementName, string elementNamespace)
            : base(elementName, elementNamespace)
        {
        }

        public void Write(System.Xml.XmlWriter xmlWriter, crbcy criteriaCompiler)
        {
            if(ryfhn != null)
            {
                xmlWriter.WriteStartElement(rrfee.ssxai(ytwcp), ryfhn, ytwcp);
            }
            // The start and end are written back to back, so the output is an empty element. When
            // ryfhn is null, nothing is written.
            if(ryfhn != null)
            {
                xmlWriter.WriteEndElement();
            }
        }
    }
}
