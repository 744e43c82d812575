/*
 * Writes a qgwsu value. The output is an optional wrapper, the base-request content, an optional
 * PinInfo child from the cptsx serializer, then UserUMMailboxPolicyGuid, all in the messages
 * namespace.
 */
namespace alvodor {
	using ugqqb = vavzd.zxsju;
	
	internal class vgbrs : nchqh<qgwsu> {
		
		private ibnmu baseRequestSerializer;
		
		private cptsx pinInfoSerializer;
		
		public static vgbrs tqegr(string name, string ns) {
			vgbrs instance = cilai.uohqr<vgbrs>(ns + "/" + name);
			if (instance == null) {
				instance = new vgbrs(name, ns);
				cilai.mmgtf(instance);
			}
			return instance;
		}
		
		public vgbrs(string name, string ns) : 
				base(name, ns) {
			// A null name makes the lookup key ns + "/".
			baseRequestSerializer = ibnmu.oeqkj(null, ns);
		}
		
		public override void jsriw(System.Xml.XmlWriter writer, qgwsu value) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			
			baseRequestSerializer.gryin(writer, value);
			// When zsjlk is null, PinInfo is left out. The field is refetched by name on each call
			// that writes it.
			if (value.zsjlk != null) {
				pinInfoSerializer = cptsx.qpsme("PinInfo", "http://schemas.microsoft.com/exchange/services/2006/messages");
				pinInfoSerializer.jsriw(writer, value.zsjlk);
			}
			// Handed over unguarded, after any PinInfo.
			nvzew.ahnxp(writer, value.flgpp, "UserUMMailboxPolicyGuid", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}
}
