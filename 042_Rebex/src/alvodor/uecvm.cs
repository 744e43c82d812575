/*
 * Serializer for hcqsc that writes only its own optional wrapper element and no content; with a
 * null uhbjz it writes nothing. Other serializers call it with a null name as a base step, and
 * with a name for SearchExpression.
 */
namespace alvodor {
	using System.Xml;
	
	internal class uecvm : alvodor.cqnpr {
		
		public new static alvodor.uecvm wsdaf(string u, string b) {
			alvodor.uecvm l = alvodor.cilai.uohqr<alvodor.uecvm>(((b + "/") + u));
			if ((l == null)) {
				l = new alvodor.uecvm(u, b);
				alvodor.cilai.mmgtf(l);
			}
			return l;
		}
		
		public uecvm(string c, string p) : 
				base(c, p) {
		}
		
		public void mugqn(XmlWriter w, alvodor.hcqsc o) {
			if ((this.uhbjz != null)) {
				w.WriteStartElement(alvodor.ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			}
			if ((this.uhbjz != null)) {
				w.WriteEndElement();
			}
		}
	}
}
