/*
 * Writes a sngof object to an XmlWriter. Fields it shares with its base type go first, through an
 * iagng serializer created with a null name. An optional SharingEffectiveRights value follows,
 * then an optional PermissionSet written by qrwry.
 */
namespace alvodor {
	using System.Xml;
	
	internal class arxqd : nchqh<sngof> {
		
		private alvodor.iagng baseSerializer;
		
		private alvodor.qrwry permissionSetSerializer;
		
		public new static alvodor.arxqd hfmhp(string u, string b) {
			alvodor.arxqd l = alvodor.cilai.uohqr<alvodor.arxqd>(((b + "/") + u));
			if ((l == null)) {
				l = new alvodor.arxqd(u, b);
				alvodor.cilai.mmgtf(l);
			}
			return l;
		}
		
		public arxqd(string c, string p) : 
				base(c, p) {
			this.baseSerializer = alvodor.iagng.gecgh(null, p);
		}
		
		public override void jsriw(XmlWriter w, sngof o) {
			if ((this.uhbjz != null)) {
				w.WriteStartElement(alvodor.ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			}
			this.baseSerializer.kgclx(w, o);
			// SharingEffectiveRights is written only when the paired flag dhkgf is set; otherwise
			// tdlnr is left out of the output.
			if (o.dhkgf) {
				alvodor.nvzew.cnbca(w, o.tdlnr, "SharingEffectiveRights", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			}
			if ((o.oxvcl != null)) {
				this.permissionSetSerializer = alvodor.qrwry.caikq("PermissionSet", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.permissionSetSerializer.jsriw(w, o.oxvcl);
			}
			if ((this.uhbjz != null)) {
				w.WriteEndElement();
			}
		}
	}
}
