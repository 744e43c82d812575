/*
 * Acts as the base-request writer used by the request serializers here. gryin opens and closes a
 * wrapper when uhbjz is set and writes no content between the tags.
 */
namespace alvodor {
	using ugqqb = vavzd.zxsju;
	
	internal class ibnmu : cqnpr {
		
		public static ibnmu oeqkj(string name, string ns) {
			ibnmu instance = cilai.uohqr<ibnmu>(ns + "/" + name);
			if (instance == null) {
				instance = new ibnmu(name, ns);
				cilai.mmgtf(instance);
			}
			return instance;
		}
		
		public ibnmu(string name, string ns) : 
				base(name, ns) {
		}
		
		/// <summary>
		/// When uhbjz is null, this call writes nothing.
		/// </summary>
		public void gryin(System.Xml.XmlWriter writer, lhfrp value) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}
}
