/*
 * Writes the yocqu member of a frtvc as one child element, IndexedFieldURI, ExtendedFieldURI or
 * FieldURI, chosen by its exact runtime type, optionally inside a wrapper element named by vquxm.
 * GetSerializer looks up an instance through bttww.jiezc by a namespace-slash-name key, or builds
 * one and passes it to bttww.sfszb. Each branch gets the child serializer from that type's own
 * factory and keeps it in a field before writing.
 */
using qtyzn.ubsli;
using System.Xml;

namespace nwfws
{
    internal class FieldUriSerializer : trbga
    {
        private yqeml indexedFieldUriSerializer;
        private rbicr extendedFieldUriSerializer;
        private dqlnl fieldUriSerializer;

        public static FieldUriSerializer GetSerializer(string elementName, string namespaceUri)
        {
            FieldUriSerializer serializer = bttww.jiezc<FieldUriSerializer>(namespaceUri + "/" + elementName) as FieldUriSerializer;

            if (serializer == null)
            {
                serializer = new FieldUriSerializer(elementName, namespaceUri);
                bttww.sfszb(serializer);
            }

            return serializer;
        }

        public FieldUriSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
        {
        }
        
        public void Write(XmlWriter writer, frtvc value)
        {
            if (vquxm != null)
                writer.WriteStartElement(vjtsh.nombh(hhdza), vquxm, hhdza);

            // With yocqu null no child is written, leaving only the wrapper, or nothing when vquxm
            // is null.
            if (value.yocqu != null)
            {
                // GetType equality matches only the exact type, so an object of a derived type
                // passes all three checks and no child is written; because the three types differ,
                // at most one branch runs.
                if (value.yocqu.GetType() == typeof(zpkxx))
                {
                    indexedFieldUriSerializer = yqeml.ozgmi("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldUriSerializer.wnfnd(writer, (zpkxx)value.yocqu);
                }
                if (value.yocqu.GetType() == typeof(ranzn))
                {
                    extendedFieldUriSerializer = rbicr.lgevd("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldUriSerializer.wnfnd(writer, (ranzn)value.yocqu);
                }
                if (value.yocqu.GetType() == typeof(aknpa))
                {
                    fieldUriSerializer = dqlnl.gtzef("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldUriSerializer.wnfnd(writer, (aknpa)value.yocqu);
                }
            }

            if (vquxm != null)
                writer.WriteEndElement();
        }

    }
}
