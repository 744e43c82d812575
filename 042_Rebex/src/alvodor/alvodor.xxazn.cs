/*
 * Writes an htwwj value. The output is an optional wrapper, the base-request content, then
 * Culture, TimeZone, UserObjectGuid and TenantGuid in that order, all in the messages namespace.
 */
namespace alvodor {
	using ugqqb = vavzd.zxsju;
	
	internal class xxazn : nchqh<htwwj> {
		
		private ibnmu baseRequestSerializer;
		
		public static xxazn osdqb(string name, string ns) {
			xxazn instance = cilai.uohqr<xxazn>(ns + "/" + name);
			if (instance == null) {
				instance = new xxazn(name, ns);
				cilai.mmgtf(instance);
			}
			return instance;
		}
		
		public xxazn(string name, string ns) : 
				base(name, ns) {
			// A null name gives the key ns + "/", the same key every request serializer with this
			// ns uses.
			baseRequestSerializer = ibnmu.oeqkj(null, ns);
		}
		
		public override void jsriw(System.Xml.XmlWriter writer, htwwj value) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			
			baseRequestSerializer.gryin(writer, value);
			// None of the four elements has a guard flag; each is handed to nvzew on every call,
			// and this order is their order in the output.
			nvzew.ahnxp(writer, value.rbzog, "Culture", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			nvzew.ahnxp(writer, value.tkuur, "TimeZone", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			nvzew.ahnxp(writer, value.kspwf, "UserObjectGuid", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			nvzew.ahnxp(writer, value.ejtax, "TenantGuid", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}
}
