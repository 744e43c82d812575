/*
 * Writes a qrwds value, which adds no fields of its own. The output is just an optional wrapper
 * around the base-request content.
 */
namespace alvodor {
	using ugqqb = vavzd.zxsju;
	
	internal class vzkvb : nchqh<qrwds> {
		
		private ibnmu baseRequestSerializer;
		
		public static vzkvb zudta(string name, string ns) {
			vzkvb instance = cilai.uohqr<vzkvb>(ns + "/" + name);
			if (instance == null) {
				instance = new vzkvb(name, ns);
				cilai.mmgtf(instance);
			}
			return instance;
		}
		
		public vzkvb(string name, string ns) : 
				base(name, ns) {
			// A null name gives the key ns + "/".
			baseRequestSerializer = ibnmu.oeqkj(null, ns);
		}
		
		public override void jsriw(System.Xml.XmlWriter writer, qrwds value) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			
			// Only base content is written; nothing from qrwds itself reaches the XML.
			baseRequestSerializer.gryin(writer, value);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}
}
