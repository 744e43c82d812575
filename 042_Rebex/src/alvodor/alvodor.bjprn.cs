/*
 * Writes an nrfux value. The output is an optional wrapper, then the base-request content written
 * inline, then Timeout in the messages namespace.
 */
namespace alvodor {
	using ugqqb = vavzd.zxsju;
	
	internal class bjprn : nchqh<nrfux> {
		
		private ibnmu baseRequestSerializer;
		
		public static bjprn bepgl(string name, string ns) {
			bjprn instance = cilai.uohqr<bjprn>(ns + "/" + name);
			if (instance == null) {
				instance = new bjprn(name, ns);
				cilai.mmgtf(instance);
			}
			return instance;
		}
		
		public bjprn(string name, string ns) : 
				base(name, ns) {
			// Fetched with a null name. String concatenation treats null as empty, so the key
			// becomes ns + "/".
			baseRequestSerializer = ibnmu.oeqkj(null, ns);
		}
		
		public override void jsriw(System.Xml.XmlWriter writer, nrfux value) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			
			// The base content comes first, so anything it emits precedes Timeout.
			baseRequestSerializer.gryin(writer, value);
			nvzew.ahnxp(writer, value.unfrn, "Timeout", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}
}
