/*
 * Writes typed values to an XmlWriter as XML: a field order as an Order element, and a field path
 * as an IndexedFieldURI, ExtendedFieldURI or FieldURI element. Both serializers are obtained
 * through GetSerializer, which looks one up under the key ns + "/" + name via upsae.wcejb. When
 * that lookup returns null, it constructs a new serializer and hands it to upsae.rlibw. Each Write
 * optionally wraps its content in an element named by the inherited jdalw.
 */
namespace amimk
{
    using System.Xml;

    internal class FieldOrderSerializer : qkxqu

    {
        public static FieldOrderSerializer GetSerializer(string name, string ns)
        {
            // The key joins namespace and name with a slash, so ns "urn:a" and name "SortOrder"
            // give "urn:a/SortOrder".
            FieldOrderSerializer serializer = upsae.wcejb<FieldOrderSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = (new FieldOrderSerializer(name, ns));
                upsae.rlibw(serializer);
            }
            return serializer;
        }

        public void Write(System.Xml.XmlWriter writer, zilfc value)
        {
            // With jdalw null no wrapper is written and the content lands in the writer's current
            // element; otherwise jdalw is the local name, aitsw the namespace, and the element is
            // closed after the content.
            if (jdalw != null) writer.WriteStartElement(diowx.ukkyy(aitsw), jdalw, aitsw);
            bdakh.kotbe(writer, value.pykzh, "Order", "http://schemas.microsoft.com/exchange/services/2006/types",
                                                            pxeft.mdium);
            if (jdalw != null) writer.WriteEndElement();
        }

        public FieldOrderSerializer(string name, string ns) : base(name, ns)
        {
        }
    }

    internal class FieldPathSerializer : qkxqu

    {
        private zlzvh indexedFieldSerializer;
        private imzeu extendedFieldSerializer;
        private rnnux fieldSerializer;

        public static FieldPathSerializer GetSerializer(string name, string ns)
        {
            FieldPathSerializer serializer = upsae.wcejb<FieldPathSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = (new FieldPathSerializer(name, ns));
                upsae.rlibw(serializer);
            }
            return serializer;
        }

        public void Write(System.Xml.XmlWriter writer, qsgxm value)
        {
            if (jdalw != null) writer.WriteStartElement(diowx.ukkyy(aitsw), jdalw, aitsw);

            if (value.psjdv != null)
            {
                // GetType() compares exact types, so at most one branch runs; a subclass of these
                // types, or any other type, writes nothing inside the wrapper.
                if (value.psjdv.GetType() == typeof (abkvh))
                {
                    // The serializer is stored in the field on every call, replacing the one an
                    // earlier Write left there.
                    indexedFieldSerializer = zlzvh.lgwaj("IndexedFieldURI",
                                                        "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldSerializer.lcfwi(writer, (abkvh) (object) value.psjdv);
                }
                if (value.psjdv.GetType() == typeof (mvvcb))
                {
                    extendedFieldSerializer = imzeu.xkhck("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldSerializer.lcfwi(writer, (mvvcb) (object) value.psjdv);
                }
                if (value.psjdv.GetType() == typeof (oftzz))
                {
                    fieldSerializer = rnnux.daaiq("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldSerializer.lcfwi(writer, (oftzz) (object) value.psjdv);
                }
            }

            if (jdalw != null) writer.WriteEndElement();
        }

        public FieldPathSerializer(string name, string ns) : base(name, ns)
        {
        }
    }
}
