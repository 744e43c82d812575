/*
 * Writes an eczjg object: an optional Traversal value, an optional Restriction delegated to ocact,
 * then a BaseFolderIds list whose items are written by bniss or objhy depending on their exact
 * type.
 */
namespace alvodor {
	using System.Xml;
	
	internal class ijxyh : nchqh<eczjg> {
		
		private alvodor.ocact restrictionSerializer;
		
		private alvodor.bniss distinguishedFolderIdSerializer;
		
		private alvodor.objhy folderIdSerializer;
		
		public new static alvodor.ijxyh fynfz(string u, string b) {
			alvodor.ijxyh l = alvodor.cilai.uohqr<alvodor.ijxyh>(((b + "/") + u));
			if ((l == null)) {
				l = new alvodor.ijxyh(u, b);
				alvodor.cilai.mmgtf(l);
			}
			return l;
		}
		
		public ijxyh(string c, string p) : 
				base(c, p) {
		}
		
		public override void jsriw(XmlWriter w, eczjg o) {
			if ((this.uhbjz != null)) {
				w.WriteStartElement(alvodor.ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			}
			// Traversal is written only when elaax is set; otherwise woqcc is left out.
			if (o.elaax) {
				alvodor.nvzew.cnbca(w, o.woqcc, "Traversal", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			}
			if ((o.vszxr != null)) {
				this.restrictionSerializer = alvodor.ocact.rlrwg("Restriction", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.restrictionSerializer.jsriw(w, o.vszxr);
			}
			if ((o.qnwoo != null)) {
				// The list wrapper uses the fixed prefix "t" rather than ugqqb.kaynr. It is
				// written whenever qnwoo is non-null, so an empty list gives an empty
				// BaseFolderIds element. Items whose exact type is neither ewkjg nor jjddm are
				// skipped inside it.
				w.WriteStartElement("t", "BaseFolderIds", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (alvodor.ulacp u in o.qnwoo) {
					if ((u.GetType() == typeof(ewkjg))) {
						this.distinguishedFolderIdSerializer = alvodor.bniss.pucrm("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.distinguishedFolderIdSerializer.jsriw(w, ((alvodor.ewkjg)(u)));
					}
					if ((u.GetType() == typeof(jjddm))) {
						this.folderIdSerializer = alvodor.objhy.vinwc("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.folderIdSerializer.jsriw(w, ((alvodor.jjddm)(u)));
					}
				}
				w.WriteEndElement();
			}
			if ((this.uhbjz != null)) {
				w.WriteEndElement();
			}
		}
	}
}
