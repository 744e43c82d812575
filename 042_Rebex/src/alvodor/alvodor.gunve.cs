/*
 * Writes a qfdqm value. The output is an optional wrapper, the shared paging content, then Offset
 * and BasePoint, both unguarded and in the types namespace.
 */
namespace alvodor {
	using ugqqb = vavzd.zxsju;
	
	internal class gunve : nchqh<qfdqm> {
		
		private cincr basePagingSerializer;
		
		public static gunve snwlf(string name, string ns) {
			gunve instance = cilai.uohqr<gunve>(ns + "/" + name);
			if (instance == null) {
				instance = new gunve(name, ns);
				cilai.mmgtf(instance);
			}
			return instance;
		}
		
		public gunve(string name, string ns) : 
				base(name, ns) {
			// Resolved once at construction; a null name yields the key ns + "/".
			basePagingSerializer = cincr.lpjfw(null, ns);
		}
		
		public override void jsriw(System.Xml.XmlWriter writer, qfdqm value) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			
			// Paging comes first, so MaxEntriesReturned precedes Offset when present.
			basePagingSerializer.crmgr(writer, value);
			nvzew.xyxyo(writer, value.yciks, "Offset", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			// vncsb is boxed to System.Enum for the shared enum writer. BasePoint follows Offset
			// in the output.
			nvzew.cnbca(writer, ((System.Enum)(value.vncsb)), "BasePoint", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}
}
