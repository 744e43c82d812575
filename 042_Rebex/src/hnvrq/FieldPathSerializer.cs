/*
 * Writes a field path to XML. Serialize opens a wrapper element when the base's rsqso is set, then
 * writes an IndexedFieldURI, ExtendedFieldURI or FieldURI child, chosen by the exact runtime type
 * of p1.llkpj. Each child is written by a serializer fetched through its own factory. GetInstance
 * returns the instance found under the key p1 + "/" + p0, or creates one and registers it through
 * kkzhh.
 */
using System.Xml;

namespace hnvrq
{
    /// <exclude />
    internal class FieldPathSerializer : wsyut
    {
        private qalls indexedFieldSerializer;

        private pqsed extendedFieldSerializer;

        private tuthu fieldSerializer;
        public static FieldPathSerializer GetInstance(string p0, string p1)
        {

            FieldPathSerializer a;
            // The key joins the arguments in reverse order, so p0 "Path" and p1 "ns" give
            // "ns/Path".
            a = kkzhh.yypwn<FieldPathSerializer>(p1 + "/" + p0);
            if (a == null)
            {
                a = new FieldPathSerializer(p0, p1);
                kkzhh.emmdr(a);
            }
            return a;

        }
        public FieldPathSerializer(string p0, string p1)
            : base(p0, p1)
        {
        }
        public void Serialize(XmlWriter p0, aineg p1)
        {
            // A null rsqso means no wrapper element; the matching check at the end keeps
            // WriteEndElement paired with this start.
            if (base.rsqso != null)
            {
                p0.WriteStartElement(dezow.otbwo(base.vornh), base.rsqso, base.vornh);
            }

            if (p1.llkpj != null)
            {

                // These are exact type comparisons, so a subclass matches no branch and only the
                // wrapper, if any, is written.
                if (p1.llkpj.GetType() == typeof(eqwps))
                {
                    this.indexedFieldSerializer = qalls.akmzb("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.indexedFieldSerializer.rzwtm(p0, (eqwps)(object)p1.llkpj);
                }

                if (p1.llkpj.GetType() == typeof(heakm))
                {
                    this.extendedFieldSerializer = pqsed.uzoey("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.extendedFieldSerializer.rzwtm(p0, (heakm)(object)p1.llkpj);
                }

                if (p1.llkpj.GetType() == typeof(gldsu))
                {
                    this.fieldSerializer = tuthu.ntcbm("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.fieldSerializer.rzwtm(p0, (gldsu)(object)p1.llkpj);
                }
            }
            if (base.rsqso != null)
            {
                p0.WriteEndElement();
            }
        }
    }
}
