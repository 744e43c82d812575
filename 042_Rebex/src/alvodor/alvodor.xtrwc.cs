/*
 * Writes a juwhq value. The output is an optional wrapper, the base-request content, an optional
 * RecognitionId child from the pzigb serializer, then AudioData from odatk, all in the messages
 * namespace.
 */
namespace alvodor {
	using ugqqb = vavzd.zxsju;
	
	internal class xtrwc : nchqh<juwhq> {
		
		private ibnmu baseRequestSerializer;
		
		private pzigb recognitionIdSerializer;
		
		public static xtrwc wqoac(string name, string ns) {
			xtrwc instance = cilai.uohqr<xtrwc>(ns + "/" + name);
			if (instance == null) {
				instance = new xtrwc(name, ns);
				cilai.mmgtf(instance);
			}
			return instance;
		}
		
		public xtrwc(string name, string ns) : 
				base(name, ns) {
			// Resolved once at construction; a null name yields the key ns + "/".
			baseRequestSerializer = ibnmu.oeqkj(null, ns);
		}
		
		public override void jsriw(System.Xml.XmlWriter writer, juwhq value) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			
			baseRequestSerializer.gryin(writer, value);
			// RecognitionId is left out when pbfsx is null. AudioData is handed over either way,
			// after it.
			if (value.pbfsx != null) {
				recognitionIdSerializer = pzigb.osxvc("RecognitionId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				recognitionIdSerializer.jsriw(writer, value.pbfsx);
			}
			nvzew.zyaqt(writer, value.odatk, "AudioData", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}
}
