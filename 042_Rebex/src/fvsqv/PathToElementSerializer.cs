/*
 * Writes the field path held in the dawju of an lglvn as an IndexedFieldURI, ExtendedFieldURI or
 * FieldURI element, inside an optional wrapper named by quclf. The element is chosen by the exact
 * runtime type of dawju. Each branch gets its serializer from a factory, stores it in a field,
 * then writes with it.
 */
using System.Xml;

namespace fvsqv {
    internal class PathToElementSerializer : rmesq {
        /// <summary>
        /// These fields are assigned in a matching branch right before use, so each holds only the
        /// serializer from the latest write of that kind.
        /// </summary>
        private msavj indexedFieldSerializer;
        private glsyo extendedFieldSerializer;
        private msupp fieldSerializer;

        public static PathToElementSerializer Create(string domain, string group) {
            PathToElementSerializer serializer = gqesh.krvcw<PathToElementSerializer>(group + "/" + domain);
            if (serializer == null) {
                serializer = new PathToElementSerializer(domain, group);
                gqesh.ruimz(serializer);
            }
            return serializer;
        }

        public PathToElementSerializer(string domain, string group) : base(domain, group) { }

        public void Write(XmlWriter writer, lglvn request)
        {
            if (quclf != null)
            {
                writer.WriteStartElement(ubpoj.jakud(nqeqc), this.quclf, nqeqc);
            }
            if (request.dawju != null)
            {
                // GetType equality matches only the exact class. A subclass of acarh, lakkq or
                // lumks matches no branch, so only the wrapper, if any, is written.
                if (request.dawju.GetType() == typeof(acarh))
                {
                    indexedFieldSerializer = msavj.dgdga("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldSerializer.xydob(writer, (acarh)request.dawju);
                }
                if (request.dawju.GetType() == typeof(lakkq))
                {
                    extendedFieldSerializer = glsyo.vifeu("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldSerializer.xydob(writer, (lakkq)request.dawju);
                }
                if (request.dawju.GetType() == typeof(lumks))
                {
                    fieldSerializer = msupp.cfhfj("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldSerializer.xydob(writer, (lumks)request.dawju);
                }
            }
            if (quclf != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
