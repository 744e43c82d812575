/*
 * Writes a path element that holds exactly one field reference. Get uses the same cached lookup
 * keyed by namespaceUri + "/" + localName. Write can open an outer element, then picks a child
 * serializer by the exact runtime type of value.glpyk: tqnfj is written as IndexedFieldURI, pkrdg
 * as ExtendedFieldURI and gxfwq as FieldURI.
 */
namespace ryebm
{
    using System.Xml;
   

    internal class PathElementSerializer : zhnmx
    {
        /// <summary>
        /// These three fields hold the child serializer fetched by the most recent Write call, and
        /// each Write fetches it again before using it.
        /// </summary>
        private jjmub indexedFieldSerializer;
        private ibowo extendedFieldSerializer;
        private vdnvs fieldSerializer;
        public static PathElementSerializer Get(string localName, string namespaceUri)
        {
            PathElementSerializer result;

            result = rzkcu.djmqq<PathElementSerializer>(namespaceUri + "/" + localName);
            if (result == null)
            {
                result = new PathElementSerializer(localName, namespaceUri);
                rzkcu.kofnn(result);
            }
            return result;
        }

        public PathElementSerializer(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void Write(XmlWriter writer, vhycn value)
        {
            if (uuadb != null)
            {
                writer.WriteStartElement(xlhnr.trxjy(this.xvyjy), this.uuadb, this.xvyjy);
            }
            // When glpyk is null, only the outer element is written, or nothing at all if uuadb is
            // also null.
            if (value.glpyk != null)
            {
                // GetType() == typeof(...) matches only the exact type, so an instance of a
                // subclass of any of these three types writes no child element.
                if (value.glpyk.GetType() == typeof(tqnfj))
                {
                    indexedFieldSerializer = jjmub.hrmez("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.indexedFieldSerializer.hrpzv(writer, (tqnfj)(value.glpyk));
                }
                if (value.glpyk.GetType() == typeof(pkrdg))
                {
                    extendedFieldSerializer = ibowo.evozh("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.extendedFieldSerializer.hrpzv(writer, (pkrdg)(value.glpyk));
                }
                if (value.glpyk.GetType() == typeof(gxfwq))
                {
                    fieldSerializer = vdnvs.qbeab("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.fieldSerializer.hrpzv(writer, (gxfwq)(value.glpyk));
                }

            }
            if (uuadb != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
