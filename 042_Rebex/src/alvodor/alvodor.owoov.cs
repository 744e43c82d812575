/*
 * Writes a vgjnl value. The output is an optional wrapper, BaseShape from the zzrfh enum, then an
 * AdditionalProperties element when dxvyo is non-null. The children of AdditionalProperties are
 * picked per entry by exact runtime type.
 */
namespace alvodor {
	using ugqqb = vavzd.zxsju;
	
	internal class owoov : nchqh<vgjnl> {
		
		private lqatn indexedFieldSerializer;
		
		private dvxll pathSerializer;
		
		private aiqez extendedFieldSerializer;
		
		private rksln fieldSerializer;
		
		public static owoov mwnmp(string name, string ns) {
			owoov instance = cilai.uohqr<owoov>(ns + "/" + name);
			if (instance == null) {
				instance = new owoov(name, ns);
				cilai.mmgtf(instance);
			}
			return instance;
		}
		
		public owoov(string name, string ns) : 
				base(name, ns) {
		}
		
		public override void jsriw(System.Xml.XmlWriter writer, vgjnl value) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			
			// BaseShape is handed over first on every call, before any additional properties.
			nvzew.cnbca(writer, ((System.Enum)(value.zzrfh)), "BaseShape", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			if (value.dxvyo != null) {
				// The element is written even when the list is empty.
				writer.WriteStartElement("t", "AdditionalProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (yqtjs path in value.dxvyo) {
					// Each test compares the exact type, so at most one branch runs per entry. For
					// example, an rwhys entry goes only to IndexedFieldURI and never to Path.
					if ((path.GetType() == typeof(rwhys))) {
						indexedFieldSerializer = lqatn.bbcxu("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
						indexedFieldSerializer.jsriw(writer, ((rwhys)(path)));
					}
					// Only an entry whose runtime type is exactly yqtjs reaches Path. It is
					// written through eyqak rather than jsriw.
					if ((path.GetType() == typeof(yqtjs))) {
						pathSerializer = dvxll.xgxbf("Path", "http://schemas.microsoft.com/exchange/services/2006/types");
						pathSerializer.eyqak(writer, path);
					}
					if ((path.GetType() == typeof(xfunq))) {
						extendedFieldSerializer = aiqez.wimmu("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
						extendedFieldSerializer.jsriw(writer, ((xfunq)(path)));
					}
					// Entries matching none of the four types produce no output.
					if ((path.GetType() == typeof(juuia))) {
						fieldSerializer = rksln.fwqey("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
						fieldSerializer.jsriw(writer, ((juuia)(path)));
					}
				}
				writer.WriteEndElement();
			}
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}
}
