/*
 * Writes an eedkx object as a flat series of child values in a fixed order. Five values go through
 * nvzew.faipr, then two strings, two values through nvzew.xyxyo, and a final HomePage string. Each
 * value that has a paired flag is emitted only when that flag is set.
 */
namespace alvodor {
	using System.Xml;
	
	internal class rdpew : nchqh<eedkx> {
		
		public new static alvodor.rdpew rtxwg(string u, string b) {
			alvodor.rdpew l = alvodor.cilai.uohqr<alvodor.rdpew>(((b + "/") + u));
			if ((l == null)) {
				l = new alvodor.rdpew(u, b);
				alvodor.cilai.mmgtf(l);
			}
			return l;
		}
		
		public rdpew(string c, string p) : 
				base(c, p) {
		}
		
		public override void jsriw(XmlWriter w, eedkx o) {
			if ((this.uhbjz != null)) {
				w.WriteStartElement(alvodor.ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			}
			// Each flag guards the value after it; for example, zqahs false leaves CanDelete out
			// regardless of zidrt.
			if (o.zqahs) {
				alvodor.nvzew.faipr(w, o.zidrt, "CanDelete", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			}
			if (o.fxbfi) {
				alvodor.nvzew.faipr(w, o.gnkep, "CanRenameOrMove", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			}
			if (o.jpdmk) {
				alvodor.nvzew.faipr(w, o.vfejp, "MustDisplayComment", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			}
			if (o.rfoso) {
				alvodor.nvzew.faipr(w, o.hxdos, "HasQuota", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			}
			if (o.kmijl) {
				alvodor.nvzew.faipr(w, o.vweha, "IsManagedFoldersRoot", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			}
			// These string values have no guard flag here, so nvzew.ahnxp receives them on every
			// call.
			alvodor.nvzew.ahnxp(w, o.wirzv, "ManagedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			alvodor.nvzew.ahnxp(w, o.tptht, "Comment", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			if (o.dtcnn) {
				alvodor.nvzew.xyxyo(w, o.crnup, "StorageQuota", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			}
			// FolderSize follows StorageQuota and HomePage comes last; moving a call changes the
			// element order in the output.
			if (o.sffuy) {
				alvodor.nvzew.xyxyo(w, o.hwwal, "FolderSize", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			}
			alvodor.nvzew.ahnxp(w, o.lvzdc, "HomePage", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			if ((this.uhbjz != null)) {
				w.WriteEndElement();
			}
		}
	}
}
