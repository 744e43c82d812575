/*
 * Writes a pmfbt value. The output is an optional wrapper, the base-request content,
 * GlobalObjectId, then an optional StateDefinition child from the rbypu serializer, all in the
 * messages namespace.
 */
namespace alvodor {
	using ugqqb = vavzd.zxsju;
	
	internal class shpyf : nchqh<pmfbt> {
		
		private ibnmu baseRequestSerializer;
		
		private rbypu stateDefinitionSerializer;
		
		public static shpyf qmjbp(string name, string ns) {
			shpyf instance = cilai.uohqr<shpyf>(ns + "/" + name);
			if (instance == null) {
				instance = new shpyf(name, ns);
				cilai.mmgtf(instance);
			}
			return instance;
		}
		
		public shpyf(string name, string ns) : 
				base(name, ns) {
			// Resolved once at construction; a null name makes the key ns + "/".
			baseRequestSerializer = ibnmu.oeqkj(null, ns);
		}
		
		public override void jsriw(System.Xml.XmlWriter writer, pmfbt value) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			
			baseRequestSerializer.gryin(writer, value);
			// Handed over unguarded, so it precedes StateDefinition in the output.
			nvzew.ahnxp(writer, value.guhlq, "GlobalObjectId", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			// StateDefinition is omitted when fxqwv is null.
			if (value.fxqwv != null) {
				stateDefinitionSerializer = rbypu.wqnlj("StateDefinition", "http://schemas.microsoft.com/exchange/services/2006/messages");
				stateDefinitionSerializer.jsriw(writer, value.fxqwv);
			}
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}
}
