/*
 * Writes an efcii object, which wraps a single condition held in yxaoz. The exact runtime type of
 * that condition selects one of thirteen element names and the matching child serializer, each
 * fetched from the shared cilai cache by name and namespace. That serializer then writes the
 * condition inside this element. And and Not, written by llxmj and dnsym, dispatch over the same
 * thirteen condition types, so nested conditions recurse through them.
 */
namespace alvodor {
	using System.Xml;
	
	internal class ocact : nchqh<efcii> {
		
		private alvodor.uecvm searchExpressionSerializer;
		
		private alvodor.bjbjp orSerializer;
		
		private alvodor.llxmj andSerializer;
		
		private alvodor.ymuyg containsSerializer;
		
		private alvodor.cchgk excludesSerializer;
		
		private alvodor.jajzb existsSerializer;
		
		private alvodor.ydvsz isEqualToSerializer;
		
		private alvodor.stpyu isGreaterThanSerializer;
		
		private alvodor.hjwkq isGreaterThanOrEqualToSerializer;
		
		private alvodor.spxsh isLessThanSerializer;
		
		private alvodor.iishh isLessThanOrEqualToSerializer;
		
		private alvodor.qlrxd isNotEqualToSerializer;
		
		private alvodor.dnsym notSerializer;
		
		/// <summary>
		/// Cache lookup keyed by b + "/" + u. On a miss a new instance is built and registered
		/// through cilai.mmgtf, so each name and namespace pair yields one shared instance
		/// afterwards.
		/// </summary>
		public new static alvodor.ocact rlrwg(string u, string b) {
			alvodor.ocact l = alvodor.cilai.uohqr<alvodor.ocact>(((b + "/") + u));
			if ((l == null)) {
				l = new alvodor.ocact(u, b);
				alvodor.cilai.mmgtf(l);
			}
			return l;
		}
		
		public ocact(string c, string p) : 
				base(c, p) {
		}
		
		/// <summary>
		/// Opening and closing of the wrapper are both keyed on uhbjz, so the element stays
		/// balanced as long as uhbjz does not change during the call.
		/// </summary>
		public override void jsriw(XmlWriter w, efcii o) {
			if ((this.uhbjz != null)) {
				w.WriteStartElement(alvodor.ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			}
			// A null condition leaves this element empty, or writes nothing at all when uhbjz is
			// null.
			if ((o.yxaoz != null)) {
				// Exact type equality means at most one of the following branches runs; an
				// instance of a subclass, or of any unlisted type, is left out of the output.
				if ((o.yxaoz.GetType() == typeof(hcqsc))) {
					// A condition whose type is exactly hcqsc goes to uecvm.mugqn, which writes
					// only its own wrapper element and no content.
					this.searchExpressionSerializer = alvodor.uecvm.wsdaf("SearchExpression", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.searchExpressionSerializer.mugqn(w, ((alvodor.hcqsc)(o.yxaoz)));
				}
				if ((o.yxaoz.GetType() == typeof(zxvby))) {
					this.orSerializer = alvodor.bjbjp.cszef("Or", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.orSerializer.jsriw(w, ((alvodor.zxvby)(o.yxaoz)));
				}
				if ((o.yxaoz.GetType() == typeof(esfiz))) {
					this.andSerializer = alvodor.llxmj.msedk("And", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.andSerializer.jsriw(w, ((alvodor.esfiz)(o.yxaoz)));
				}
				if ((o.yxaoz.GetType() == typeof(pmacm))) {
					this.containsSerializer = alvodor.ymuyg.ujhqa("Contains", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.containsSerializer.jsriw(w, ((alvodor.pmacm)(o.yxaoz)));
				}
				if ((o.yxaoz.GetType() == typeof(tyzvv))) {
					this.excludesSerializer = alvodor.cchgk.cupuv("Excludes", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.excludesSerializer.jsriw(w, ((alvodor.tyzvv)(o.yxaoz)));
				}
				if ((o.yxaoz.GetType() == typeof(ejysm))) {
					this.existsSerializer = alvodor.jajzb.jtvcs("Exists", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.existsSerializer.jsriw(w, ((alvodor.ejysm)(o.yxaoz)));
				}
				if ((o.yxaoz.GetType() == typeof(qipuj))) {
					this.isEqualToSerializer = alvodor.ydvsz.desxo("IsEqualTo", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.isEqualToSerializer.jsriw(w, ((alvodor.qipuj)(o.yxaoz)));
				}
				if ((o.yxaoz.GetType() == typeof(fbdnj))) {
					this.isGreaterThanSerializer = alvodor.stpyu.ddbiq("IsGreaterThan", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.isGreaterThanSerializer.jsriw(w, ((alvodor.fbdnj)(o.yxaoz)));
				}
				if ((o.yxaoz.GetType() == typeof(jiwrt))) {
					this.isGreaterThanOrEqualToSerializer = alvodor.hjwkq.ghpui("IsGreaterThanOrEqualTo", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.isGreaterThanOrEqualToSerializer.jsriw(w, ((alvodor.jiwrt)(o.yxaoz)));
				}
				if ((o.yxaoz.GetType() == typeof(ejctn))) {
					this.isLessThanSerializer = alvodor.spxsh.pdcvq("IsLessThan", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.isLessThanSerializer.jsriw(w, ((alvodor.ejctn)(o.yxaoz)));
				}
				if ((o.yxaoz.GetType() == typeof(vtsbq))) {
					this.isLessThanOrEqualToSerializer = alvodor.iishh.zihvp("IsLessThanOrEqualTo", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.isLessThanOrEqualToSerializer.jsriw(w, ((alvodor.vtsbq)(o.yxaoz)));
				}
				if ((o.yxaoz.GetType() == typeof(ovlwt))) {
					this.isNotEqualToSerializer = alvodor.qlrxd.nbmtt("IsNotEqualTo", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.isNotEqualToSerializer.jsriw(w, ((alvodor.ovlwt)(o.yxaoz)));
				}
				// Not is handled by dnsym, which can recurse back into these same condition types
				// for its own child.
				if ((o.yxaoz.GetType() == typeof(azpun))) {
					this.notSerializer = alvodor.dnsym.ulpmp("Not", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.notSerializer.jsriw(w, ((alvodor.azpun)(o.yxaoz)));
				}
			}
			if ((this.uhbjz != null)) {
				w.WriteEndElement();
			}
		}
	}
}
