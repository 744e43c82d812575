/*
 * Writes a blzjb permission set. A Permissions list comes first, with each entry written by yzibq,
 * then an UnknownEntries list of plain strings.
 */
namespace alvodor {
	using System.Xml;
	
	internal class qrwry : nchqh<blzjb> {
		
		private alvodor.yzibq permissionSerializer;
		
		public new static alvodor.qrwry caikq(string u, string b) {
			alvodor.qrwry l = alvodor.cilai.uohqr<alvodor.qrwry>(((b + "/") + u));
			if ((l == null)) {
				l = new alvodor.qrwry(u, b);
				alvodor.cilai.mmgtf(l);
			}
			return l;
		}
		
		public qrwry(string c, string p) : 
				base(c, p) {
		}
		
		public override void jsriw(XmlWriter w, blzjb o) {
			if ((this.uhbjz != null)) {
				w.WriteStartElement(alvodor.ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			}
			if ((o.myusl != null)) {
				// Each list wrapper is written whenever its collection is non-null, so an empty
				// collection yields an empty wrapper element; both wrappers use the fixed prefix
				// "t".
				w.WriteStartElement("t", "Permissions", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (alvodor.ucmyt t in o.myusl) {
					// The lookup runs once per entry but returns the same cached instance for this
					// name and namespace each time.
					this.permissionSerializer = alvodor.yzibq.glvwd("Permission", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.permissionSerializer.jsriw(w, t);
				}
				w.WriteEndElement();
			}
			if ((o.ddiov != null)) {
				w.WriteStartElement("t", "UnknownEntries", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (string s in o.ddiov) {
					alvodor.nvzew.ahnxp(w, s, "UnknownEntry", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
				}
				w.WriteEndElement();
			}
			if ((this.uhbjz != null)) {
				w.WriteEndElement();
			}
		}
	}
}
