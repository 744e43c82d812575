/*
 * Writes a tglgx value. The output is an optional wrapper, the shared paging content, then
 * InitialName and FinalName in the types namespace.
 */
namespace alvodor {
	using ugqqb = vavzd.zxsju;
	
	internal class vsavp : nchqh<tglgx> {
		
		private cincr basePagingSerializer;
		
		public static vsavp rfmxm(string name, string ns) {
			vsavp instance = cilai.uohqr<vsavp>(ns + "/" + name);
			if (instance == null) {
				instance = new vsavp(name, ns);
				cilai.mmgtf(instance);
			}
			return instance;
		}
		
		public vsavp(string name, string ns) : 
				base(name, ns) {
			// A null name gives the key ns + "/".
			basePagingSerializer = cincr.lpjfw(null, ns);
		}
		
		public override void jsriw(System.Xml.XmlWriter writer, tglgx value) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			
			// Paging comes first, so MaxEntriesReturned precedes the names when written.
			basePagingSerializer.crmgr(writer, value);
			// Both names are handed over unguarded, InitialName first.
			nvzew.ahnxp(writer, value.enoid, "InitialName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			nvzew.ahnxp(writer, value.cjovv, "FinalName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}
}
