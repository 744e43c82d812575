/*
 * Writes an Exchange Web Services field path to XML. It picks one of three child element names by
 * the exact runtime type of the value's xdbdo member. Instances are shared per name and namespace
 * through GetInstance. Write can also wrap the child in an element whose local name is vvqcy.
 */
using tknkoqbfawlmgwhkd;
using nsjupvvy;
using System.Net.Sockets;
using System.Xml;
using okotovehy;
using ngysllogulnzidekk;
using lgrwrrptsmerp;
using hjinfcgghozhoc;
using fmhvyqnydefwgc;
using uqvcmpdvjyu;
using yxudkbeshy;
using lyfgfdklc;
using jqfnxauvoyabmspbz;
using nalzbnira;
using zcocoh;
using tjhkhbbmmjhjmpqdyhzsdm;
using nbmglnsjhzb;
using vvsfqmrjqbsy;
using wuujlpibddiuomn;
using eaaofepktdctpoju;
using nllcshvdti;
using flikzblhz;
using qatnhvnhotihi;
using pfzoakmtkfruttpat;
using erruktzhxzpxd;
using buexyigvdpepxt;
using xwbvmepmyzo;
using ktwckctvwzmjaxbml;
using gutnniayyqrply;
using layveqsylureoz;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Cryptography;
using Rebex.Security.Authentication.Gssapi;
using Rebex.Security.Authentication.Ntlm;
using Rebex.Security.Certificates;
using Rebex.TimeZones;
using Rebex.Security.Authentication.Ews;
using Rebex.Net.Ews;
namespace mokme
{
	internal class FieldPathSerializer : ivqto {
		private yrpeg indexedFieldSerializer;
		private mkgho extendedFieldSerializer;
		private mrywc fieldSerializer;

        /// <summary>
        /// Looks up an instance under the key defaultNamespace + "/" + name, so "Path" in namespace
        /// "types" gives "types/Path". When the lookup returns null, a new instance is built and
        /// passed to kowxr.ojirh before it is returned.
        /// </summary>
        public static FieldPathSerializer GetInstance(string name, string defaultNamespace) {
            FieldPathSerializer e = kowxr.dqoxf<FieldPathSerializer>(defaultNamespace + "/" + name);
            if (e == null) {
                e = new FieldPathSerializer(name, defaultNamespace);
                kowxr.ojirh(e);
            }
            return e;
        }
        public FieldPathSerializer(string name, string ns) : base(name, ns){}

        public void Write(XmlWriter writer, rtoiw value) {
            // The wrapper is written only when vvqcy is set, and the same check below closes it,
            // so start and end elements stay paired. When vvqcy is null, the child goes straight
            // into the current element.
            if (vvqcy != null) {
                 writer.WriteStartElement(xaxcm.slgal(rskaa), vvqcy, rskaa); 
            }
            // A null xdbdo writes no child, which leaves either an empty wrapper or nothing at
            // all.
            if (value.xdbdo != null) {
                // The comparison uses the exact type, so at most one branch runs. A subclass of
                // any of the three types matches none of them and writes no child.
                if (value.xdbdo.GetType() == typeof(akmpr)) {
                    // The serializer is fetched again on every call and stored in the field, which
                    // replaces whatever an earlier call left there.
                    indexedFieldSerializer = yrpeg.hqttp("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldSerializer.iwmag(writer, (akmpr)(object)value.xdbdo);
                }
                if (value.xdbdo.GetType() == typeof(ukbcd)) {
                    extendedFieldSerializer = mkgho.yqmjt("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldSerializer.iwmag(writer, (ukbcd)(object)value.xdbdo);
                }
                if (value.xdbdo.GetType() == typeof(mzjwl)) {
                    fieldSerializer = mrywc.wbaff("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldSerializer.iwmag(writer, (mzjwl)(object)value.xdbdo);
                }
            }

            if (vvqcy != null) {
                 writer.WriteEndElement(); 
            }
        }

	}
}
