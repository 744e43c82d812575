/*
 * Writes a grsqu value to XML as an optional wrapper element holding one field reference. The
 * element used is IndexedFieldURI, ExtendedFieldURI or FieldURI, chosen by the exact runtime type
 * of value.lhgrl. GetInstance asks wvawi for an instance under the key ns + "/" + name (for
 * example "urn:x/Path"), and on null builds a new one and passes it to wvawi.vfkva.
 */
using System.Xml;
namespace efdil
{
    internal class FieldPathSerializer : tfhxp
    {
        private ftasu indexedFieldSerializer;
        private icnxb extendedFieldSerializer;
        private rtilg fieldSerializer;
        public static FieldPathSerializer GetInstance(string name, string ns)
        {
            FieldPathSerializer serializer = wvawi.twxcz<FieldPathSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new FieldPathSerializer(name, ns);
                wvawi.vfkva(serializer);
            }
            return serializer;
        }
        public FieldPathSerializer(string name, string ns) : base(name, ns)
        {
        }
        public void Serialize(System.Xml.XmlWriter writer, grsqu value)
        {
            // The wrapper is opened only when cfskf is non-null, and the WriteEndElement below
            // uses the same test, so both checks must stay in step or the XML is left unbalanced.
            if (cfskf != null)
            {
                writer.WriteStartElement(xloty.nfcdl(djgxr), cfskf, djgxr);
            }
            if (value.lhgrl != null)
            {
                // GetType equality matches only the exact type, so a subclass of these three types
                // writes nothing inside the wrapper.
                if (value.lhgrl.GetType() == typeof(hlmro))
                {
                    indexedFieldSerializer = ftasu.boioe("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldSerializer.hcbvl(writer, (hlmro)value.lhgrl);
                }
                if (value.lhgrl.GetType() == typeof(yspuy))
                {
                    extendedFieldSerializer = icnxb.qzbtf("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldSerializer.hcbvl(writer, (yspuy)value.lhgrl);
                }
                if (value.lhgrl.GetType() == typeof(mcita))
                {
                    fieldSerializer = rtilg.hobzm("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldSerializer.hcbvl(writer, (mcita)value.lhgrl);
                }
            }
            if (cfskf != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
