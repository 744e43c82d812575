/*
 * Writes a field path value as XML. An optional wrapper element holds at most one child,
 * IndexedFieldURI, ExtendedFieldURI or FieldURI, in the Exchange types namespace. The runtime type
 * of the value's yxxsu member picks the child. GetOrCreate caches instances in cfhqc, so repeated
 * lookups reuse one serializer.
 */
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;

namespace hsppt
{
    internal class FieldPathSerializer : itdzm
    {
        private gobhw indexedFieldSerializer;
        private bgryz extendedFieldSerializer;
        private bljgx fieldSerializer;

        public static FieldPathSerializer GetOrCreate(string elementName, string namespaceUri)
        {
            // The cache key joins the namespace and the element name with a slash, so "ns" and
            // "Path" give "ns/Path". On a miss, a new instance is created and registered, and
            // later calls with the same pair get that instance.
            var serializer = cfhqc.xrmwu<FieldPathSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null) 
            { 
                serializer = new FieldPathSerializer(elementName, namespaceUri);
                cfhqc.ajxea(serializer);
            }
            return serializer;
        }

        public FieldPathSerializer(string name, string ns) : base(name, ns) { }

        public void Serialize(System.Xml.XmlWriter writer, eceok value)
        {
            // The wrapper is written only when nmhzu is set. The end element at the bottom repeats
            // the same test so that start and end stay paired.
            if (nmhzu != null)
                writer.WriteStartElement(ddaea.syxrb(wtppd), nmhzu, wtppd);

            // #field: choice IndexedFieldURI | ExtendedFieldURI | FieldURI
            // IndexedFieldURI
            if (value.yxxsu != null)
            {
                // Each match needs the exact type, so a subclass of plxbu, tsxpc or niqwe writes
                // nothing. A null or unmatched yxxsu leaves only the wrapper.
                if (value.yxxsu.GetType() == typeof(plxbu))
                {
                    indexedFieldSerializer = gobhw.rspeg("IndexedFieldURI", @"http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldSerializer.bxhnk(writer, (plxbu)(object)value.yxxsu);
                }

                // ExtendedFieldURI
                if (value.yxxsu.GetType() == typeof(tsxpc))
                {
                    extendedFieldSerializer = bgryz.uhtox("ExtendedFieldURI", @"http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldSerializer.bxhnk(writer, (tsxpc)(object)value.yxxsu);
                }
                // FieldURI
                if (value.yxxsu.GetType() == typeof(niqwe))
                {
                    fieldSerializer = bljgx.dolld("FieldURI", @"http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldSerializer.bxhnk(writer, (niqwe)(object)value.yxxsu);

                }
            }

            if (nmhzu != null)
                writer.WriteEndElement();
        }
    }
}
