/*
 * Writes an eupqh value, which adds no fields of its own. The output is just an optional wrapper
 * around the base-request content.
 */
namespace alvodor {
	using ugqqb = vavzd.zxsju;
	
	internal class wdfim : nchqh<eupqh> {
		
		private ibnmu baseRequestSerializer;
		
		public static wdfim axsmb(string name, string ns) {
			wdfim instance = cilai.uohqr<wdfim>(ns + "/" + name);
			if (instance == null) {
				instance = new wdfim(name, ns);
				cilai.mmgtf(instance);
			}
			return instance;
		}
		
		public wdfim(string name, string ns) : 
				base(name, ns) {
			// A null name gives the key ns + "/".
			baseRequestSerializer = ibnmu.oeqkj(null, ns);
		}
		
		public override void jsriw(System.Xml.XmlWriter writer, eupqh value) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			
			// Only base content is written; nothing from eupqh itself reaches the XML.
			baseRequestSerializer.gryin(writer, value);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}
}
