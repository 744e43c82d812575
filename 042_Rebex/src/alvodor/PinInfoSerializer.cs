/*
 * Writes PIN details as XML: an optional wrapper around PIN, IsValid, PinExpired, LockedOut and
 * FirstTimeUser in the types namespace, in that fixed order. The get-PIN and validate-PIN response
 * serializers both nest it under the name PinInfo in the messages namespace.
 */
namespace alvodor {
    internal class PinInfoSerializer: nchqh<yfpfp> {
        public static PinInfoSerializer Get(string name, string ns) {
            PinInfoSerializer serializer = cilai.uohqr<PinInfoSerializer>((ns+( "/"+name)));
            if ((serializer == null)) {
                serializer = new PinInfoSerializer(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public PinInfoSerializer(string name, string ns) : 
                base(name, ns) {
        }

        public override void jsriw(System.Xml.XmlWriter writer, yfpfp value) {
            if ((uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            // None of the five children is guarded here; whether a missing value is left out
            // depends on the nvzew calls themselves.
            nvzew.ahnxp(writer, value.zhvta, "PIN", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.faipr(writer, value.vjpkt, "IsValid", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.faipr(writer, value.pzuqb, "PinExpired", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.faipr(writer, value.fbopl, "LockedOut", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.faipr(writer, value.srczm, "FirstTimeUser", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if ((uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
