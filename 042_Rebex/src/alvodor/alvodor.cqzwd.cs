/*
 * Writes an fmlzo value. The output is an optional wrapper, the shared paging content, then
 * Numerator and Denominator in the types namespace.
 */
namespace alvodor {
	using ugqqb = vavzd.zxsju;
	
	internal class cqzwd : nchqh<fmlzo> {
		
		private cincr basePagingSerializer;
		
		public static cqzwd geaga(string name, string ns) {
			cqzwd instance = cilai.uohqr<cqzwd>(ns + "/" + name);
			if (instance == null) {
				instance = new cqzwd(name, ns);
				cilai.mmgtf(instance);
			}
			return instance;
		}
		
		public cqzwd(string name, string ns) : 
				base(name, ns) {
			// Resolved once at construction under the key ns + "/" and reused for every write.
			basePagingSerializer = cincr.lpjfw(null, ns);
		}
		
		public override void jsriw(System.Xml.XmlWriter writer, fmlzo value) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			
			// Paging goes first, so MaxEntriesReturned, when present, precedes Numerator.
			basePagingSerializer.crmgr(writer, value);
			// Numerator and Denominator are handed to nvzew without a guard, in this order.
			nvzew.xyxyo(writer, value.beirh, "Numerator", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			nvzew.xyxyo(writer, value.rukuz, "Denominator", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}
}
