/*
 * Writes a muksa value as XML: an optional wrapper element, then one child picked by the exact
 * runtime type of juqra and written by the IndexedFieldURI, ExtendedFieldURI or FieldURI mapper.
 * GetMapper reuses a mapper that pzfkm holds for the same namespace and element name.
 */
using System.Xml;

namespace juwep
{
    internal class FieldOrderPathMapper : pzohv
    {
        private ulhkb indexedFieldUriMapper;
        private bmjfs extendedFieldUriMapper;
        private ukrsb fieldUriMapper;
        public static FieldOrderPathMapper GetMapper(string elementName, string namespaceUri)
        {
            // The lookup key joins the namespace and name with a slash, so "Order" in "urn:a"
            // gives "urn:a/Order". On a miss, a new mapper is built and passed to pzfkm.svsks.
            FieldOrderPathMapper mapper = pzfkm.jkqwm<FieldOrderPathMapper>(namespaceUri + "/" + elementName);
            if (mapper == null)
            {
                mapper = new FieldOrderPathMapper(elementName, namespaceUri);
                pzfkm.svsks(mapper);
            }
            return mapper;
        }
        public FieldOrderPathMapper(string elementName, string namespaceUri) : base(elementName, namespaceUri)
        {
        }
        public void Write(System.Xml.XmlWriter writer, muksa fieldOrder)
        {
            // A null nulir skips the wrapper, so the child lands in the writer's current element.
            // The matching test below keeps WriteEndElement paired with this start.
            if (nulir != null)
            {
                writer.WriteStartElement(rkyfx.eqczd(aofhb), nulir, aofhb);
            }
            if (fieldOrder.juqra != null)
            {
                // The exact type comparison means that a subclass of any of the three types
                // matches no branch. Each matching branch overwrites its field on every call.
                if (fieldOrder.juqra.GetType() == typeof(cihoz))
                {
                    indexedFieldUriMapper = ulhkb.iufce("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldUriMapper.welou(writer, (cihoz)(fieldOrder.juqra));
                }
                if (fieldOrder.juqra.GetType() == typeof(ensio))
                {
                    extendedFieldUriMapper = bmjfs.xuuze("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldUriMapper.welou(writer, (ensio)(fieldOrder.juqra));
                }
                if (fieldOrder.juqra.GetType() == typeof(dpmlf))
                {
                    fieldUriMapper = ukrsb.osqla("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldUriMapper.welou(writer, (dpmlf)(fieldOrder.juqra));
                }
            }
            if (nulir != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
