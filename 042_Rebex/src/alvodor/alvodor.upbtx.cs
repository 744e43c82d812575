/*
 * Writes a gvoua value. The output is an optional wrapper, the shared paging content, then
 * StartDate and EndDate in the types namespace.
 */
namespace alvodor {
	using ugqqb = vavzd.zxsju;
	
	internal class upbtx : nchqh<gvoua> {
		
		private cincr basePagingSerializer;
		
		public static upbtx vsosp(string name, string ns) {
			upbtx instance = cilai.uohqr<upbtx>(ns + "/" + name);
			if (instance == null) {
				instance = new upbtx(name, ns);
				cilai.mmgtf(instance);
			}
			return instance;
		}
		
		public upbtx(string name, string ns) : 
				base(name, ns) {
			// A null name gives the key ns + "/".
			basePagingSerializer = cincr.lpjfw(null, ns);
		}
		
		public override void jsriw(System.Xml.XmlWriter writer, gvoua value) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			
			// Paging content comes first, so MaxEntriesReturned precedes the dates when written.
			basePagingSerializer.crmgr(writer, value);
			// Both dates are handed over on every call; no flag guards them.
			nvzew.alceg(writer, value.koidr, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			nvzew.alceg(writer, value.lemec, "EndDate", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}
}
