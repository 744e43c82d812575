/*
 * Writes a bzngb value. The output is an optional wrapper, the base-request content, then the
 * fzeyo and tewmd values and the GroupRecordsBy enum, all in the messages namespace.
 */
namespace alvodor {
	using ugqqb = vavzd.zxsju;
	
	internal class uluxp : nchqh<bzngb> {
		
		private ibnmu baseRequestSerializer;
		
		public static uluxp zavbr(string name, string ns) {
			uluxp instance = cilai.uohqr<uluxp>(ns + "/" + name);
			if (instance == null) {
				instance = new uluxp(name, ns);
				cilai.mmgtf(instance);
			}
			return instance;
		}
		
		public uluxp(string name, string ns) : 
				base(name, ns) {
			// Resolved once per instance; a null name yields the key ns + "/".
			baseRequestSerializer = ibnmu.oeqkj(null, ns);
		}
		
		public override void jsriw(System.Xml.XmlWriter writer, bzngb value) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			
			baseRequestSerializer.gryin(writer, value);
			// The two ahnxp values go first, then the enum. None of the three is guarded.
			nvzew.ahnxp(writer, value.fzeyo, "DailPlanGuid", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			nvzew.ahnxp(writer, value.tewmd, "GatewayGuid", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			// diiiz is boxed to System.Enum for the shared enum writer.
			nvzew.cnbca(writer, ((System.Enum)(value.diiiz)), "GroupRecordsBy", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}
}
