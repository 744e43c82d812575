/*
 * Writes an hvliq value. The output is an optional wrapper, the base-request content, an optional
 * PinInfo child from the cptsx serializer, then UserUMMailboxPolicyGuid, all in the messages
 * namespace.
 */
namespace alvodor {
	using ugqqb = vavzd.zxsju;
	
	internal class bspox : nchqh<hvliq> {
		
		private ibnmu baseRequestSerializer;
		
		private cptsx pinInfoSerializer;
		
		public static bspox cavoc(string name, string ns) {
			bspox instance = cilai.uohqr<bspox>(ns + "/" + name);
			if (instance == null) {
				instance = new bspox(name, ns);
				cilai.mmgtf(instance);
			}
			return instance;
		}
		
		public bspox(string name, string ns) : 
				base(name, ns) {
			// A null name makes the lookup key ns + "/".
			baseRequestSerializer = ibnmu.oeqkj(null, ns);
		}
		
		public override void jsriw(System.Xml.XmlWriter writer, hvliq value) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			
			baseRequestSerializer.gryin(writer, value);
			// When pijce is null, PinInfo is skipped entirely. The serializer field is refetched
			// by name on each call that needs it, before use.
			if (value.pijce != null) {
				pinInfoSerializer = cptsx.qpsme("PinInfo", "http://schemas.microsoft.com/exchange/services/2006/messages");
				pinInfoSerializer.jsriw(writer, value.pijce);
			}
			// Handed to nvzew on every call, after any PinInfo.
			nvzew.ahnxp(writer, value.lrdnj, "UserUMMailboxPolicyGuid", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}
}
