/*
 * Writes one igpbr value as XML. The output is an optional wrapper element, then CreateAction, an
 * optional IsAssociated, optional ParentFolderId and ItemId children handled by their own
 * serializers, and finally Data. Every child element goes in the types namespace.
 */
namespace alvodor {
	using ugqqb = vavzd.zxsju;
	
	internal class bcbav : nchqh<igpbr> {
		private objhy parentFolderIdSerializer;
		
		private iiudt itemIdSerializer;
		
		/// <summary>
		/// Looks the serializer up under the key ns + "/" + name, so ns "N" with name "A" gives
		/// "N/A". On a miss it builds one and passes it to cilai.mmgtf.
		/// </summary>
		public static bcbav zdcro(string name, string ns) {
			bcbav instance = cilai.uohqr<bcbav>(ns + "/" + name);
			if (instance == null) {
				instance = new bcbav(name, ns);
				cilai.mmgtf(instance);
			}
			return instance;
		}
		
		public bcbav(string name, string ns) : 
				base(name, ns) {
		}
		
		public override void jsriw(System.Xml.XmlWriter writer, igpbr value) {
			// XmlWriter takes prefix, local name and namespace, so uhbjz is the local name here.
			// When uhbjz is null, no wrapper is opened, and the matching check at the end keeps
			// the tags balanced.
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			
			nvzew.cnbca(writer, ((System.Enum)(value.xnwhm)), "CreateAction", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			// When sxgxq is false, the IsAssociated element is left out.
			if (value.sxgxq) {
				nvzew.faipr(writer, value.yrcoc, "IsAssociated", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			}
			if (value.wdzuv != null) {
				parentFolderIdSerializer = objhy.vinwc("ParentFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
				parentFolderIdSerializer.jsriw(writer, value.wdzuv);
			}
			if (value.fhhuv != null) {
				itemIdSerializer = iiudt.zoecq("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
				itemIdSerializer.jsriw(writer, value.fhhuv);
			}
			nvzew.zyaqt(writer, value.bjque, "Data", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}
}
