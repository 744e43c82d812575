/*
 * Writes a ktunq value. The output is an optional wrapper, the shared paging content, BasePoint
 * from the bgzcn enum, then an optional Condition child from ocact, all in the types namespace.
 */
namespace alvodor {
	using ugqqb = vavzd.zxsju;
	
	internal class epurs : nchqh<ktunq> {
		
		private cincr basePagingSerializer;
		
		private ocact conditionSerializer;
		
		public static epurs lakdz(string name, string ns) {
			epurs instance = cilai.uohqr<epurs>(ns + "/" + name);
			if (instance == null) {
				instance = new epurs(name, ns);
				cilai.mmgtf(instance);
			}
			return instance;
		}
		
		public epurs(string name, string ns) : 
				base(name, ns) {
			// Resolved once per instance with a null name, giving the key ns + "/".
			basePagingSerializer = cincr.lpjfw(null, ns);
		}
		
		public override void jsriw(System.Xml.XmlWriter writer, ktunq value) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			
			basePagingSerializer.crmgr(writer, value);
			// The enum is boxed to System.Enum so one generic enum writer can take it.
			nvzew.cnbca(writer, ((System.Enum)(value.bgzcn)), "BasePoint", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			// Condition appears only when ucwyi is non-null. BasePoint is handed over unguarded
			// before it.
			if (value.ucwyi != null) {
				conditionSerializer = ocact.rlrwg("Condition", "http://schemas.microsoft.com/exchange/services/2006/types");
				conditionSerializer.jsriw(writer, value.ucwyi);
			}
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}
}
