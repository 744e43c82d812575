/*
 * Writes a value's glglj field reference as an IndexedFieldURI, ExtendedFieldURI or FieldURI
 * element, picked by its runtime type, optionally inside a wrapper element. Instances come from a
 * registry keyed by namespace and element name, and each write hands off to a child serializer
 * fetched the same way.
 */
using pgdhn;

namespace pgdhn
{
    using System.Xml;

    internal class fhnkm : sknhi
    {
        private hgeeq indexedFieldSerializer;
        private leept extendedFieldSerializer;
        private wqrzn fieldSerializer;

        public static fhnkm myagy(string elementName, string namespaceUri)
        {
            // Same lookup-or-register step as the other factories, keyed by namespaceUri, "/" and
            // elementName.
            fhnkm serializer = yewjh.srbdm<fhnkm>($"{namespaceUri}/{elementName}");
            if (serializer == null)
            {
                serializer = new fhnkm(elementName, namespaceUri);
                yewjh.zuhto(serializer);
            }

            return serializer;
        }
        public fhnkm(string p0, string p1) : base(p0, p1)
        {
        }

        public void xysto(XmlWriter writer, iqoje value)
        {
            if (this.jemxu != null)
            {
                writer.WriteStartElement(gstll.gatkg(this.xaifw), this.jemxu, this.xaifw);
            }

            // A null glglj leaves the wrapper, if any, empty.
            if (value.glglj != null)
            {
                // Exact type equality rather than an is-check, so a subclass or any other type
                // writes nothing, and at most one branch matches.
                if (value.glglj.GetType() == typeof(qvsoq))
                {
                    // The child serializer is fetched on every call and overwrites the field.
                    this.indexedFieldSerializer = hgeeq.emnvf("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.indexedFieldSerializer.fncdt(writer, (qvsoq)(object)value.glglj);
                }

                if (value.glglj.GetType() == typeof(prysq))
                {
                    this.extendedFieldSerializer = leept.cnljp("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.extendedFieldSerializer.fncdt(writer, (prysq)(object)value.glglj);
                }

                if (value.glglj.GetType() == typeof(gdoxi))
                {
                    this.fieldSerializer = wqrzn.eyfhg("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.fieldSerializer.fncdt(writer, (gdoxi)(object)value.glglj);
                }
            }

            if (this.jemxu != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
