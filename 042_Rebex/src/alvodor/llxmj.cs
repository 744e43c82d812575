/*
 * Writes an esfiz object by opening its own element, if uhbjz is set, and handing every field to
 * the vxrwr serializer created with a null name. Its vhsgv accepts the object because esfiz
 * converts to vyapl.
 */
namespace alvodor {
	using System.Xml;
	
	internal class llxmj : nchqh<esfiz> {
		
		private alvodor.vxrwr baseSerializer;
		
		public new static alvodor.llxmj msedk(string u, string b) {
			alvodor.llxmj l = alvodor.cilai.uohqr<alvodor.llxmj>(((b + "/") + u));
			if ((l == null)) {
				l = new alvodor.llxmj(u, b);
				alvodor.cilai.mmgtf(l);
			}
			return l;
		}
		
		public llxmj(string c, string p) : 
				base(c, p) {
			this.baseSerializer = alvodor.vxrwr.javip(null, p);
		}
		
		public override void jsriw(XmlWriter w, esfiz o) {
			if ((this.uhbjz != null)) {
				w.WriteStartElement(alvodor.ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			}
			this.baseSerializer.vhsgv(w, o);
			if ((this.uhbjz != null)) {
				w.WriteEndElement();
			}
		}
	}
}
