/*
 * Writes a whjdh value as XML by checking the runtime type of its ivptp member and handing it to
 * the matching serializer. The matching serializer writes an IndexedFieldURI, ExtendedFieldURI or
 * FieldURI element in the Exchange types namespace. Serializers come from the shared lvzpn cache,
 * keyed by namespace and name. A start and end wrapper is written around the content when ckpup is
 * set.
 */
using iafhu;
using ckokb;
using jbyph;
using qmijm;
using ihpls;
using jokgp;
using lhwts;
using mfkoz;
using jrulh;
using ecxmo;
using vsfuo;
using epbhp;
using rmjbj;
using ztghv;

namespace iygxx
{
    internal class sagys : fcrvq {
        private ldjji indexedFieldSerializer;
        private cghuo extendedFieldSerializer;
        private fchke fieldSerializer;

        public static sagys azwfm(string name, string ns) {
            // The lookup uses a key such as "urn:x/A" for namespace "urn:x" and name "A", and a
            // new instance is registered under that key on a miss.
            sagys serializer = lvzpn.ozsxj<sagys>(ns + "/" + name);
            if (serializer == null) {
                serializer = new sagys(name, ns);
                lvzpn.yptgy(serializer);
            }

            return serializer;
        }

        public sagys(string name, string ns) : base(name, ns) {}


        public void kbvna(System.Xml.XmlWriter writer, whjdh value) {
            if (ckpup != null) {
                writer.WriteStartElement(cjbdg.jgccc(abskx), ckpup, abskx);
            }

            // When ivptp is null, nothing is written between the wrapper tags, or nothing at all
            // if there is no wrapper.
            if (value.ivptp != null) {
                // The checks compare exact types with ==, so a subclass of lased, rdcim or etwvy
                // matches none of them, and its content is skipped.
                if (value.ivptp.GetType() == typeof(lased)) {
                    // Each branch fetches its serializer again and overwrites the field, so the
                    // field only keeps whichever was used last.
                    indexedFieldSerializer = ldjji.bmyly("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldSerializer.gzjbb(writer, ((lased)(object)value.ivptp));
                }

                if (value.ivptp.GetType() == typeof(rdcim)) {
                    extendedFieldSerializer = cghuo.miyan("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldSerializer.gzjbb(writer, ((rdcim)(object)value.ivptp));
                }

                if (value.ivptp.GetType() == typeof(etwvy)) {
                    fieldSerializer = fchke.ebjjq("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldSerializer.gzjbb(writer, ((etwvy)(object)value.ivptp));
                }
            }

            if (ckpup != null) {
                writer.WriteEndElement();
            }
        }
    }
}
