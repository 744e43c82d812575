/*
 * Writes a field path into an XmlWriter as an IndexedFieldURI, ExtendedFieldURI or FieldURI
 * element in the EWS types namespace, chosen by the runtime type of p1.tmppz. The output can sit
 * inside an optional wrapper element. Instances come from GetInstance, keyed by the second
 * argument, a slash, then the first.
 */
using System.Xml;
namespace tlczo
{
    internal class FieldPathSerializer : fwdnp
    {
        /// <summary>
        /// These three fields are set again on each Write call that takes the matching branch, and
        /// are only read right after being set.
        /// </summary>
        private ragmh indexedFieldSerializer;
        private etonq extendedFieldSerializer;
        private bnsqb fieldSerializer;
        public static FieldPathSerializer GetInstance(string p0, string p1) {
            FieldPathSerializer a = tnmbt.pefhb<FieldPathSerializer>(p1 + "/" + p0);
            if (a == null) {
                a = new FieldPathSerializer(p0, p1);
                tnmbt.zahri(a);
            }
            return a;
        }
        public FieldPathSerializer(string p0, string p1) : base(p0, p1)
        {
        }
        public void Write(XmlWriter p0, kzais p1) {
                if (wryev != null)
                {
                    p0.WriteStartElement(brmfq.ncoju(flcze), wryev, flcze);
                }
            // A null tmppz leaves only the wrapper element, if any, in the output.
            if (p1.tmppz != null) {
            // The exact type comparison means a subclass of aksws, snvnh or hzcti matches no
            // branch and writes nothing. Because the three types differ, at most one branch runs.
            if (p1.tmppz.GetType() == typeof(aksws)) {
                    indexedFieldSerializer = ragmh.yvpih("IndexedFieldURI", @"http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldSerializer.uofia(p0, (aksws)p1.tmppz);
                }
                if (p1.tmppz.GetType() == typeof(snvnh)) {
                    extendedFieldSerializer = etonq.nyiij("ExtendedFieldURI", @"http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldSerializer.uofia(p0, (snvnh)p1.tmppz);
                }
                if (p1.tmppz.GetType() == typeof(hzcti)) {
                    fieldSerializer = bnsqb.ezurm("FieldURI", @"http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldSerializer.uofia(p0, (hzcti)p1.tmppz);
                }
            }
                if (wryev != null)
                {
                    p0.WriteEndElement();
                }
        }
    }
}
