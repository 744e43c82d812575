/*
 * Writes the paging part that other view serializers here put ahead of their own fields. That part
 * is an optional wrapper and a flag-guarded MaxEntriesReturned.
 */
namespace alvodor {
	using ugqqb = vavzd.zxsju;
	
	internal class cincr : cqnpr {
		
		public static cincr lpjfw(string name, string ns) {
			cincr instance = cilai.uohqr<cincr>(ns + "/" + name);
			if (instance == null) {
				instance = new cincr(name, ns);
				cilai.mmgtf(instance);
			}
			return instance;
		}
		
		public cincr(string name, string ns) : 
				base(name, ns) {
		}
		
		/// <summary>
		/// Callers pass their derived values here first, so MaxEntriesReturned precedes their own
		/// elements.
		/// </summary>
		public void crmgr(System.Xml.XmlWriter writer, otcre value) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			
			// The jkrdc flag decides whether zdufw appears at all.
			if (value.jkrdc) {
				nvzew.xyxyo(writer, value.zdufw, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			}
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}
}
