/*
 * Writes a pmacm condition. Base fields go through the uecvm step, using a serializer created with
 * a null name. Then come optional ContainmentMode and ContainmentComparison values, the field
 * reference chosen by its exact type, and an optional Constant written by dyzgr.
 */
namespace alvodor {
	using System.Xml;
	
	internal class ymuyg : nchqh<pmacm> {
		
		private alvodor.uecvm baseSerializer;
		
		private alvodor.rksln fieldUriSerializer;
		
		private alvodor.aiqez extendedFieldUriSerializer;
		
		private alvodor.lqatn indexedFieldUriSerializer;
		
		private alvodor.dyzgr constantSerializer;
		
		public new static alvodor.ymuyg ujhqa(string u, string b) {
			alvodor.ymuyg l = alvodor.cilai.uohqr<alvodor.ymuyg>(((b + "/") + u));
			if ((l == null)) {
				l = new alvodor.ymuyg(u, b);
				alvodor.cilai.mmgtf(l);
			}
			return l;
		}
		
		public ymuyg(string c, string p) : 
				base(c, p) {
			this.baseSerializer = alvodor.uecvm.wsdaf(null, p);
		}
		
		public override void jsriw(XmlWriter w, pmacm o) {
			if ((this.uhbjz != null)) {
				w.WriteStartElement(alvodor.ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			}
			this.baseSerializer.mugqn(w, o);
			// Each containment value is written only when its flag is set; for example, fuqda
			// false leaves ContainmentMode out whatever nosgt holds.
			if (o.fuqda) {
				alvodor.nvzew.cnbca(w, o.nosgt, "ContainmentMode", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			}
			if (o.hmetz) {
				alvodor.nvzew.cnbca(w, o.aawku, "ContainmentComparison", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			}
			if ((o.fnqkq != null)) {
				// fnqkq is written as FieldURI, ExtendedFieldURI or IndexedFieldURI only when its
				// exact type is juuia, xfunq or rwhys respectively; any other type, subclasses
				// included, writes no field reference.
				if ((o.fnqkq.GetType() == typeof(juuia))) {
					this.fieldUriSerializer = alvodor.rksln.fwqey("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.fieldUriSerializer.jsriw(w, ((alvodor.juuia)(o.fnqkq)));
				}
				if ((o.fnqkq.GetType() == typeof(xfunq))) {
					this.extendedFieldUriSerializer = alvodor.aiqez.wimmu("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.extendedFieldUriSerializer.jsriw(w, ((alvodor.xfunq)(o.fnqkq)));
				}
				if ((o.fnqkq.GetType() == typeof(rwhys))) {
					this.indexedFieldUriSerializer = alvodor.lqatn.bbcxu("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.indexedFieldUriSerializer.jsriw(w, ((alvodor.rwhys)(o.fnqkq)));
				}
			}
			// Constant follows the field reference in call order; a null eittu omits it.
			if ((o.eittu != null)) {
				this.constantSerializer = alvodor.dyzgr.jlqet("Constant", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.constantSerializer.jsriw(w, o.eittu);
			}
			if ((this.uhbjz != null)) {
				w.WriteEndElement();
			}
		}
	}
}
