/*
 * Writes a ciczh object, wrapping it in its own element when uhbjz is set. All content goes to the
 * vvacv serializer created with a null name, which works because ciczh converts to kacil; it adds
 * no fields of its own.
 */
namespace alvodor {
	using System.Xml;
	
	internal class zapvp : nchqh<ciczh> {
		
		private alvodor.vvacv baseSerializer;
		
		public new static alvodor.zapvp ndnul(string u, string b) {
			alvodor.zapvp l = alvodor.cilai.uohqr<alvodor.zapvp>(((b + "/") + u));
			if ((l == null)) {
				l = new alvodor.zapvp(u, b);
				alvodor.cilai.mmgtf(l);
			}
			return l;
		}
		
		public zapvp(string c, string p) : 
				base(c, p) {
			this.baseSerializer = alvodor.vvacv.pthqs(null, p);
		}
		
		public override void jsriw(XmlWriter w, ciczh o) {
			if ((this.uhbjz != null)) {
				w.WriteStartElement(alvodor.ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			}
			this.baseSerializer.jsriw(w, o);
			if ((this.uhbjz != null)) {
				w.WriteEndElement();
			}
		}
	}
}
