/*
 * Writes an rpsvh value. The output is an optional wrapper, the base-request content, then Email
 * and SizeRequested in that order, in the messages namespace.
 */
namespace alvodor {
	using ugqqb = vavzd.zxsju;
	
	internal class uibrl : nchqh<rpsvh> {
		
		private ibnmu baseRequestSerializer;
		
		public static uibrl nuimi(string name, string ns) {
			uibrl instance = cilai.uohqr<uibrl>(ns + "/" + name);
			if (instance == null) {
				instance = new uibrl(name, ns);
				cilai.mmgtf(instance);
			}
			return instance;
		}
		
		public uibrl(string name, string ns) : 
				base(name, ns) {
			// A null name gives the key ns + "/".
			baseRequestSerializer = ibnmu.oeqkj(null, ns);
		}
		
		public override void jsriw(System.Xml.XmlWriter writer, rpsvh value) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			
			baseRequestSerializer.gryin(writer, value);
			nvzew.ahnxp(writer, value.rvkrf, "Email", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			// cbrus is boxed to System.Enum so the generic enum writer can take it. Neither
			// element has a guard.
			nvzew.cnbca(writer, ((System.Enum)(value.cbrus)), "SizeRequested", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}
}
