/*
 * Writes an enpyy value as an optional wrapper element around an Order child, which is always
 * written from its rgvri member.
 */
using System.Xml;

namespace juwep
{
    internal class SortDirectionMapper : pzohv
    {
        public static SortDirectionMapper GetMapper(string elementName, string namespaceUri)
        {
            SortDirectionMapper mapper = pzfkm.jkqwm<SortDirectionMapper>(namespaceUri + "/" + elementName);
            if (mapper == null)
            {
                mapper = new SortDirectionMapper(elementName, namespaceUri);
                pzfkm.svsks(mapper);
            }
            return mapper;
        }
        public SortDirectionMapper(string elementName, string namespaceUri) : base(elementName, namespaceUri)
        {
        }
        public void Write(System.Xml.XmlWriter writer, enpyy fieldOrder)
        {
            if (nulir != null)
            {
                writer.WriteStartElement(rkyfx.eqczd(aofhb), nulir, aofhb);
            }
            // The Order element is written unconditionally, unlike the flag-guarded
            // MaxEntriesReturned in PagedViewMapper.
            zbkrg.tvblf(writer, fieldOrder.rgvri, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", zsnug.nombt);
            if (nulir != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
