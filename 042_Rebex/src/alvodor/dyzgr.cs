/*
 * Writes a ucvgh object as one optional wrapper element. Its only content is xyeab, passed to
 * nvzew.ahnxp under the name Value with the bitfo.uspwn option; there are no child serializers.
 */
namespace alvodor {
	using System.Xml;
	
	internal class dyzgr : nchqh<ucvgh> {
		
		public new static alvodor.dyzgr jlqet(string u, string b) {
			alvodor.dyzgr l = alvodor.cilai.uohqr<alvodor.dyzgr>(((b + "/") + u));
			if ((l == null)) {
				l = new alvodor.dyzgr(u, b);
				alvodor.cilai.mmgtf(l);
			}
			return l;
		}
		
		public dyzgr(string c, string p) : 
				base(c, p) {
		}
		
		public override void jsriw(XmlWriter w, ucvgh o) {
			if ((this.uhbjz != null)) {
				w.WriteStartElement(alvodor.ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			}
			alvodor.nvzew.ahnxp(w, o.xyeab, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			if ((this.uhbjz != null)) {
				w.WriteEndElement();
			}
		}
	}
}
