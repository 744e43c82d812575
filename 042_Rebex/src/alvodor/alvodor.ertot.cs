/*
 * Writes an rkgkc value, which adds no fields of its own. The output is just an optional wrapper
 * around the base-request content.
 */
namespace alvodor {
	using ugqqb = vavzd.zxsju;
	
	internal class ertot : nchqh<rkgkc> {
		
		private ibnmu baseRequestSerializer;
		
		public static ertot hdtzr(string name, string ns) {
			ertot instance = cilai.uohqr<ertot>(ns + "/" + name);
			if (instance == null) {
				instance = new ertot(name, ns);
				cilai.mmgtf(instance);
			}
			return instance;
		}
		
		public ertot(string name, string ns) : 
				base(name, ns) {
			// A null name gives the key ns + "/".
			baseRequestSerializer = ibnmu.oeqkj(null, ns);
		}
		
		public override void jsriw(System.Xml.XmlWriter writer, rkgkc value) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			
			// Only base content is written; nothing else from rkgkc reaches the XML.
			baseRequestSerializer.gryin(writer, value);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}
}
