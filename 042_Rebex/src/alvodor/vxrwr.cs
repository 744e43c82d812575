/*
 * Writes the list of conditions held by a vyapl object, each as its own element in list order. The
 * uecvm step for base fields runs first, using a serializer created with a null name. For each
 * item, the item's exact runtime type then picks one of thirteen element names and child
 * serializers. llxmj calls this for And, so an And element holds one child element per item, and
 * nested And or Not items reach serializers that return to the same dispatch.
 */
namespace alvodor {
	using System.Xml;
	
	internal class vxrwr : alvodor.cqnpr {
		
		private alvodor.uecvm baseSerializer;
		
		private alvodor.ymuyg containsSerializer;
		
		private alvodor.ydvsz isEqualToSerializer;
		
		private alvodor.hjwkq isGreaterThanOrEqualToSerializer;
		
		private alvodor.spxsh isLessThanSerializer;
		
		private alvodor.iishh isLessThanOrEqualToSerializer;
		
		private alvodor.qlrxd isNotEqualToSerializer;
		
		private alvodor.dnsym notSerializer;
		
		private alvodor.bjbjp orSerializer;
		
		private alvodor.uecvm searchExpressionSerializer;
		
		private alvodor.stpyu isGreaterThanSerializer;
		
		private alvodor.cchgk excludesSerializer;
		
		private alvodor.llxmj andSerializer;
		
		private alvodor.jajzb existsSerializer;
		
		/// <summary>
		/// Returns the one shared instance for b + "/" + u from the cilai cache, creating and
		/// registering it on first use; llxmj asks for it with a null name.
		/// </summary>
		public new static alvodor.vxrwr javip(string u, string b) {
			alvodor.vxrwr l = alvodor.cilai.uohqr<alvodor.vxrwr>(((b + "/") + u));
			if ((l == null)) {
				l = new alvodor.vxrwr(u, b);
				alvodor.cilai.mmgtf(l);
			}
			return l;
		}
		
		public vxrwr(string c, string p) : 
				base(c, p) {
			this.baseSerializer = alvodor.uecvm.wsdaf(null, p);
		}
		
		/// <summary>
		/// The vyapl argument converts to hcqsc, as the call to uecvm.mugqn requires, and esfiz
		/// converts to vyapl, which lets llxmj pass its object straight in.
		/// </summary>
		public void vhsgv(XmlWriter w, alvodor.vyapl o) {
			if ((this.uhbjz != null)) {
				w.WriteStartElement(alvodor.ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			}
			this.baseSerializer.mugqn(w, o);
			// A null or empty ayfno writes no items, leaving just the optional wrapper.
			if ((o.ayfno != null)) {
				foreach (alvodor.hcqsc h in o.ayfno) {
					// Exact type comparison means at most one branch matches per item; an item of
					// a subclass or an unlisted type is skipped and the loop moves on. For items
					// [pmacm, azpun] the output is a Contains element followed by a Not element.
					if ((h.GetType() == typeof(pmacm))) {
						this.containsSerializer = alvodor.ymuyg.ujhqa("Contains", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.containsSerializer.jsriw(w, ((alvodor.pmacm)(h)));
					}
					if ((h.GetType() == typeof(qipuj))) {
						this.isEqualToSerializer = alvodor.ydvsz.desxo("IsEqualTo", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.isEqualToSerializer.jsriw(w, ((alvodor.qipuj)(h)));
					}
					if ((h.GetType() == typeof(jiwrt))) {
						this.isGreaterThanOrEqualToSerializer = alvodor.hjwkq.ghpui("IsGreaterThanOrEqualTo", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.isGreaterThanOrEqualToSerializer.jsriw(w, ((alvodor.jiwrt)(h)));
					}
					if ((h.GetType() == typeof(ejctn))) {
						this.isLessThanSerializer = alvodor.spxsh.pdcvq("IsLessThan", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.isLessThanSerializer.jsriw(w, ((alvodor.ejctn)(h)));
					}
					if ((h.GetType() == typeof(vtsbq))) {
						this.isLessThanOrEqualToSerializer = alvodor.iishh.zihvp("IsLessThanOrEqualTo", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.isLessThanOrEqualToSerializer.jsriw(w, ((alvodor.vtsbq)(h)));
					}
					if ((h.GetType() == typeof(ovlwt))) {
						this.isNotEqualToSerializer = alvodor.qlrxd.nbmtt("IsNotEqualTo", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.isNotEqualToSerializer.jsriw(w, ((alvodor.ovlwt)(h)));
					}
					if ((h.GetType() == typeof(azpun))) {
						this.notSerializer = alvodor.dnsym.ulpmp("Not", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.notSerializer.jsriw(w, ((alvodor.azpun)(h)));
					}
					if ((h.GetType() == typeof(zxvby))) {
						this.orSerializer = alvodor.bjbjp.cszef("Or", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.orSerializer.jsriw(w, ((alvodor.zxvby)(h)));
					}
					// An item whose type is exactly hcqsc needs no cast; mugqn writes no content
					// for it, only its SearchExpression wrapper.
					if ((h.GetType() == typeof(hcqsc))) {
						this.searchExpressionSerializer = alvodor.uecvm.wsdaf("SearchExpression", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.searchExpressionSerializer.mugqn(w, h);
					}
					if ((h.GetType() == typeof(fbdnj))) {
						this.isGreaterThanSerializer = alvodor.stpyu.ddbiq("IsGreaterThan", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.isGreaterThanSerializer.jsriw(w, ((alvodor.fbdnj)(h)));
					}
					if ((h.GetType() == typeof(tyzvv))) {
						this.excludesSerializer = alvodor.cchgk.cupuv("Excludes", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.excludesSerializer.jsriw(w, ((alvodor.tyzvv)(h)));
					}
					if ((h.GetType() == typeof(esfiz))) {
						this.andSerializer = alvodor.llxmj.msedk("And", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.andSerializer.jsriw(w, ((alvodor.esfiz)(h)));
					}
					if ((h.GetType() == typeof(ejysm))) {
						this.existsSerializer = alvodor.jajzb.jtvcs("Exists", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.existsSerializer.jsriw(w, ((alvodor.ejysm)(h)));
					}
				}
			}
			if ((this.uhbjz != null)) {
				w.WriteEndElement();
			}
		}
	}
}
