/*
 * Writes an afzuu view as an optional wrapper element that holds a MaxEntriesReturned child, which
 * is emitted only when the view's pihrp flag is set.
 */
using System.Xml;

namespace juwep
{
    internal class PagedViewMapper : pzohv
    {
        public static PagedViewMapper GetMapper(string elementName, string namespaceUri)
        {
            PagedViewMapper mapper = pzfkm.jkqwm<PagedViewMapper>(namespaceUri + "/" + elementName);
            if (mapper == null)
            {
                mapper = new PagedViewMapper(elementName, namespaceUri);
                pzfkm.svsks(mapper);
            }
            return mapper;
        }
        public PagedViewMapper(string elementName, string namespaceUri) : base(elementName, namespaceUri)
        {
        }
        public void Write(System.Xml.XmlWriter writer, afzuu view)
        {
            if (nulir != null)
            {
                writer.WriteStartElement(rkyfx.eqczd(aofhb), nulir, aofhb);
            }
            // When pihrp is false, the michb value is never written, and only the wrapper, if any,
            // appears.
            if (view.pihrp)
            {
                zbkrg.lkcoy(writer, view.michb, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", zsnug.nombt);
            }
            if (nulir != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
