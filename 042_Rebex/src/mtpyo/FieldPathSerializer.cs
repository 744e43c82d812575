/*
 * Writes a field path as XML by choosing one of three element forms from the runtime type of its
 * mvlic value, optionally inside a wrapper element named by base-class state. Each call fetches
 * the matching inner serializer by element name and the Exchange types namespace, then writes the
 * value with it.
 */
using System.Xml;
using Rebex;

namespace mtpyo {
    internal class FieldPathSerializer : zjonm
    {
        private smvrt indexedFieldSerializer;
        private wdgwm extendedFieldSerializer;
        private wcjuw fieldSerializer;
        public static FieldPathSerializer GetOrCreate(string elementName, string elementNamespace)
        {
            FieldPathSerializer serializer = trkgq.ftknl<FieldPathSerializer>(elementNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new FieldPathSerializer(elementName, elementNamespace);
                trkgq.noymn(serializer);
            }
            return serializer;
        }

        public FieldPathSerializer(string elementName, string elementNamespace) : base(elementName, elementNamespace) { }

        public void Serialize(XmlWriter writer, syjgb fieldPath)
        {
            if (ibhdm != null)
            {
                writer.WriteStartElement(omlvh.jyhzb(wqzpj), ibhdm, wqzpj);
            }
            // When mvlic is null only the wrapper is written, giving an empty element, or nothing
            // when ibhdm is also null.
            if (fieldPath.mvlic != null)
            {
                // These checks compare exact runtime types, so an instance of a derived type
                // matches no branch and no inner element is written.
                if (fieldPath.mvlic.GetType() == typeof(kqhlx)) 
                {
                    // The fetched serializer is stored in a field that each later matching call
                    // overwrites.
                    indexedFieldSerializer = smvrt.phrtf("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldSerializer.tykeo(writer, (kqhlx)(object)fieldPath.mvlic);
                }

                if (fieldPath.mvlic.GetType() == typeof(rttio)) 
                {
                    extendedFieldSerializer = wdgwm.ophyk("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldSerializer.tykeo(writer, (rttio)(object)fieldPath.mvlic);
                }

                if (fieldPath.mvlic.GetType() == typeof(ggqnq))
                {
                    fieldSerializer = wcjuw.tickp("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldSerializer.tykeo(writer, (ggqnq)(object)fieldPath.mvlic);
                }
            }
            if (ibhdm != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
