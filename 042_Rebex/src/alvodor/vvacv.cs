/*
 * Writes a kacil object. Base-type fields go through the iagng serializer created with a null
 * name, then an optional PermissionSet written by qrwry, then UnreadCount. lsorv and zapvp reuse
 * this class, created with a null name, for their own base fields.
 */
namespace alvodor {
	using System.Xml;
	
	internal class vvacv : nchqh<kacil> {
		
		private alvodor.iagng baseSerializer;
		
		private alvodor.qrwry permissionSetSerializer;
		
		public new static alvodor.vvacv pthqs(string u, string b) {
			alvodor.vvacv l = alvodor.cilai.uohqr<alvodor.vvacv>(((b + "/") + u));
			if ((l == null)) {
				l = new alvodor.vvacv(u, b);
				alvodor.cilai.mmgtf(l);
			}
			return l;
		}
		
		public vvacv(string c, string p) : 
				base(c, p) {
			this.baseSerializer = alvodor.iagng.gecgh(null, p);
		}
		
		public override void jsriw(XmlWriter w, kacil o) {
			if ((this.uhbjz != null)) {
				w.WriteStartElement(alvodor.ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			}
			this.baseSerializer.kgclx(w, o);
			// PermissionSet is skipped when gmsxj is null.
			if ((o.gmsxj != null)) {
				this.permissionSetSerializer = alvodor.qrwry.caikq("PermissionSet", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.permissionSetSerializer.jsriw(w, o.gmsxj);
			}
			// UnreadCount is written only when qoacg is set; otherwise vuigv is left out entirely.
			if (o.qoacg) {
				alvodor.nvzew.xyxyo(w, o.vuigv, "UnreadCount", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			}
			if ((this.uhbjz != null)) {
				w.WriteEndElement();
			}
		}
	}
}
