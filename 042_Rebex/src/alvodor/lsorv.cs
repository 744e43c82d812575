/*
 * Writes a tzmda object. Its base-type fields go through the vvacv serializer created with a null
 * name, which works because tzmda converts to kacil. An optional SearchParameters element written
 * by ijxyh follows.
 */
namespace alvodor {
	using System.Xml;
	
	internal class lsorv : nchqh<tzmda> {
		
		private alvodor.vvacv baseSerializer;
		
		private alvodor.ijxyh searchParametersSerializer;
		
		public new static alvodor.lsorv mhzna(string u, string b) {
			alvodor.lsorv l = alvodor.cilai.uohqr<alvodor.lsorv>(((b + "/") + u));
			if ((l == null)) {
				l = new alvodor.lsorv(u, b);
				alvodor.cilai.mmgtf(l);
			}
			return l;
		}
		
		public lsorv(string c, string p) : 
				base(c, p) {
			this.baseSerializer = alvodor.vvacv.pthqs(null, p);
		}
		
		public override void jsriw(XmlWriter w, tzmda o) {
			if ((this.uhbjz != null)) {
				w.WriteStartElement(alvodor.ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			}
			// Base fields are written before SearchParameters; the order of these calls sets the
			// order of child elements in the output.
			this.baseSerializer.jsriw(w, o);
			if ((o.fuems != null)) {
				this.searchParametersSerializer = alvodor.ijxyh.fynfz("SearchParameters", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.searchParametersSerializer.jsriw(w, o.fuems);
			}
			if ((this.uhbjz != null)) {
				w.WriteEndElement();
			}
		}
	}
}
