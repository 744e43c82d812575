/*
 * Writes a gzskt value. The output is an optional wrapper, the base-request content, then an
 * optional CDRData child built by the sqfno serializer in the messages namespace.
 */
namespace alvodor {
	using ugqqb = vavzd.zxsju;
	
	internal class ddnjb : nchqh<gzskt> {
		private ibnmu baseRequestSerializer;
		
		private sqfno cdrDataSerializer;
		
		public static ddnjb uxarz(string name, string ns) {
			ddnjb instance = cilai.uohqr<ddnjb>(ns + "/" + name);
			if (instance == null) {
				instance = new ddnjb(name, ns);
				cilai.mmgtf(instance);
			}
			return instance;
		}
		
		public ddnjb(string name, string ns) : 
				base(name, ns) {
			// A null name gives the lookup key ns + "/".
			baseRequestSerializer = ibnmu.oeqkj(null, ns);
		}
		
		public override void jsriw(System.Xml.XmlWriter writer, gzskt value) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			
			baseRequestSerializer.gryin(writer, value);
			// When ugqhw is null, no CDRData element is written. The sqfno serializer is fetched
			// by name only on calls that need it.
			if (value.ugqhw != null) {
				cdrDataSerializer = sqfno.ebkpr("CDRData", "http://schemas.microsoft.com/exchange/services/2006/messages");
				cdrDataSerializer.jsriw(writer, value.ugqhw);
			}
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}
}
