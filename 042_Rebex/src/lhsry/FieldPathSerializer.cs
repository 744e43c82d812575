/*
 * Writes a path object as XML: an optional wrapper element, then one child element chosen by the
 * exact runtime type of value.cxuth. GetSerializer caches instances under the key ns + "/" + name,
 * so a repeated name and namespace pair returns the same object. Serialize delegates the child to
 * a serializer fetched for IndexedFieldURI, ExtendedFieldURI or FieldURI.
 */
using System.Xml;

namespace lhsry
{
    internal class FieldPathSerializer : zsoek
    {

        /// <summary>
        /// Each of these three fields is overwritten by Serialize whenever its branch runs.
        /// </summary>
        private lhsry.jcygs indexedFieldSerializer;

        private lhsry.ohejw extendedFieldSerializer;

        private lhsry.sckjv fieldSerializer;

        public static FieldPathSerializer GetSerializer(string name, string ns)
        {
            // Example: name "Path" and ns "urn:x" give the key "urn:x/Path"; a miss creates a new
            // instance and registers it.
            FieldPathSerializer a = wusvh.owcxa<FieldPathSerializer>((ns + ("/" + name)));
            if ((a == null))
            {
                a = new FieldPathSerializer(name, ns);
                wusvh.njbtw(a);
            }
            return a;
        }

        public FieldPathSerializer(string name, string ns)
            : base(name, ns)
        {
        }

        public void Serialize(XmlWriter writer, idbvu value)
        {
            if ((this.oeatf != null))
            {
                writer.WriteStartElement(uzwwt.khurn(this.txmua), this.oeatf, this.txmua);
            }
            if ((value.cxuth != null))
            {
                // GetType equality is exact, so a subclass of hthhg, bbvlc or hwcxn matches no
                // branch and no child element is written.
                if ((value.cxuth.GetType() == typeof(hthhg)))
                {
                    this.indexedFieldSerializer =
                        jcygs.skipb("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.indexedFieldSerializer.mjmar(writer, ((hthhg)((object)value.cxuth)));
                }
                if ((value.cxuth.GetType() == typeof(bbvlc)))
                {
                    this.extendedFieldSerializer =
                        ohejw.pwwvf("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.extendedFieldSerializer.mjmar(writer, ((bbvlc)((object)value.cxuth)));
                }
                if ((value.cxuth.GetType() == typeof(hwcxn)))
                {
                    this.fieldSerializer =
                        sckjv.wlujc("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.fieldSerializer.mjmar(writer, ((hwcxn)((object)value.cxuth)));
                }
            }
            // Mirrors the opening check so that an end element is written only when a start
            // element was.
            if ((this.oeatf != null))
            {
                writer.WriteEndElement();
            }
        }
    }
}
