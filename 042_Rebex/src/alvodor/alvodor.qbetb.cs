/*
 * Writes an xddqu value. The output is an optional wrapper, the base-request content, and four
 * flag-guarded elements (StartDateTime, EndDateTime, Offset, NumberOfRecords).
 * UserLegacyExchangeDN and FilterBy follow, all in the messages namespace.
 */
namespace alvodor {
	using ugqqb = vavzd.zxsju;
	
	internal class qbetb : nchqh<xddqu> {
		
		private ibnmu baseRequestSerializer;
		
		public static qbetb xqgib(string name, string ns) {
			qbetb instance = cilai.uohqr<qbetb>(ns + "/" + name);
			if (instance == null) {
				instance = new qbetb(name, ns);
				cilai.mmgtf(instance);
			}
			return instance;
		}
		
		public qbetb(string name, string ns) : 
				base(name, ns) {
			// A null name gives the lookup key ns + "/".
			baseRequestSerializer = ibnmu.oeqkj(null, ns);
		}
		
		public override void jsriw(System.Xml.XmlWriter writer, xddqu value) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			
			baseRequestSerializer.gryin(writer, value);
			// Each optional element is gated by its own bool: pobgp for envqr, vaumz for gcfnp,
			// jnhag for kzkin, wqarh for jbkgb. A false flag drops the element whatever the value
			// holds.
			if (value.pobgp) {
				nvzew.alceg(writer, value.envqr, "StartDateTime", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			}
			if (value.vaumz) {
				nvzew.alceg(writer, value.gcfnp, "EndDateTime", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			}
			if (value.jnhag) {
				nvzew.xyxyo(writer, value.kzkin, "Offset", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			}
			if (value.wqarh) {
				nvzew.xyxyo(writer, value.jbkgb, "NumberOfRecords", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			}
			// These two are handed to nvzew unguarded, after all the optional ones.
			nvzew.ahnxp(writer, value.nkjvy, "UserLegacyExchangeDN", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			nvzew.cnbca(writer, ((System.Enum)(value.huued)), "FilterBy", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}
}
