/*
 * Writes an nvqtl value. The output is an optional wrapper, the base-request content, then
 * KeepProperties from quela in the messages namespace.
 */
namespace alvodor {
	using ugqqb = vavzd.zxsju;
	
	internal class strip : nchqh<nvqtl> {
		
		private ibnmu baseRequestSerializer;
		
		public static strip oserc(string name, string ns) {
			strip instance = cilai.uohqr<strip>(ns + "/" + name);
			if (instance == null) {
				instance = new strip(name, ns);
				cilai.mmgtf(instance);
			}
			return instance;
		}
		
		public strip(string name, string ns) : 
				base(name, ns) {
			// A null name gives the lookup key ns + "/", the same key every request serializer
			// with this ns uses.
			baseRequestSerializer = ibnmu.oeqkj(null, ns);
		}
		
		public override void jsriw(System.Xml.XmlWriter writer, nvqtl value) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			
			baseRequestSerializer.gryin(writer, value);
			// No guard flag applies, so quela is handed to the writer on every call.
			nvzew.faipr(writer, value.quela, "KeepProperties", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}
}
