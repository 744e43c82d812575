/*
 * Writes a pjjea value. The output is an optional wrapper, the base-request content, then
 * ImListMigrationCompleted from yfynl in the messages namespace.
 */
namespace alvodor {
	using ugqqb = vavzd.zxsju;
	
	internal class uwvyq : nchqh<pjjea> {
		
		private ibnmu baseRequestSerializer;
		
		public static uwvyq bctqg(string name, string ns) {
			uwvyq instance = cilai.uohqr<uwvyq>(ns + "/" + name);
			if (instance == null) {
				instance = new uwvyq(name, ns);
				cilai.mmgtf(instance);
			}
			return instance;
		}
		
		public uwvyq(string name, string ns) : 
				base(name, ns) {
			// A null name gives the key ns + "/", the same key every request serializer with this
			// ns uses.
			baseRequestSerializer = ibnmu.oeqkj(null, ns);
		}
		
		public override void jsriw(System.Xml.XmlWriter writer, pjjea value) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			
			baseRequestSerializer.gryin(writer, value);
			// Handed to the writer on every call, with no guard flag.
			nvzew.faipr(writer, value.yfynl, "ImListMigrationCompleted", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}
}
