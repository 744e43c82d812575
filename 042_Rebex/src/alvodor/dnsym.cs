/*
 * Writes an azpun object, which holds a single child condition in hkmfe, as XML. Base-type fields
 * go first, through a uecvm serializer created with a null name. The exact runtime type of the
 * child then picks one element name and one child serializer, fetched from the shared cilai cache,
 * to write it. A child that is itself an azpun comes back to this class under the name Not, so
 * nested conditions are written by recursion as deep as the object graph goes.
 */
namespace alvodor {
	using System.Xml;
	
	internal class dnsym : nchqh<azpun> {
		
		private alvodor.uecvm baseSerializer;
		
		private alvodor.iishh isLessThanOrEqualToSerializer;
		
		private alvodor.hjwkq isGreaterThanOrEqualToSerializer;
		
		private alvodor.llxmj andSerializer;
		
		private alvodor.ymuyg containsSerializer;
		
		private alvodor.cchgk excludesSerializer;
		
		private alvodor.jajzb existsSerializer;
		
		private alvodor.ydvsz isEqualToSerializer;
		
		private alvodor.stpyu isGreaterThanSerializer;
		
		private alvodor.bjbjp orSerializer;
		
		private alvodor.spxsh isLessThanSerializer;
		
		private alvodor.uecvm searchExpressionSerializer;
		
		private alvodor.dnsym notSerializer;
		
		private alvodor.qlrxd isNotEqualToSerializer;
		
		/// <summary>
		/// Returns the cached serializer for the key b + "/" + u, creating and registering one on
		/// first use, so later calls with the same name and namespace share one instance. For u =
		/// "Not" and the types namespace, the key is that namespace followed by "/Not".
		/// </summary>
		public new static alvodor.dnsym ulpmp(string u, string b) {
			alvodor.dnsym l = alvodor.cilai.uohqr<alvodor.dnsym>(((b + "/") + u));
			if ((l == null)) {
				l = new alvodor.dnsym(u, b);
				alvodor.cilai.mmgtf(l);
			}
			return l;
		}
		
		public dnsym(string c, string p) : 
				base(c, p) {
			// A null u still concatenates, so the base serializer's cache key is just p + "/".
			this.baseSerializer = alvodor.uecvm.wsdaf(null, p);
		}
		
		public override void jsriw(XmlWriter w, azpun o) {
			// With a null uhbjz no wrapper element is written, and the fields land directly inside
			// whatever element the caller has open; the closing check at the end must match this
			// one.
			if ((this.uhbjz != null)) {
				w.WriteStartElement(alvodor.ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			}
			this.baseSerializer.mugqn(w, o);
			if ((o.hkmfe != null)) {
				// Each test compares the exact runtime type, so at most one branch matches. A
				// subclass of a listed type is written by none of them, and a child of an unlisted
				// type produces no element at all.
				if ((o.hkmfe.GetType() == typeof(vtsbq))) {
					this.isLessThanOrEqualToSerializer = alvodor.iishh.zihvp("IsLessThanOrEqualTo", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.isLessThanOrEqualToSerializer.jsriw(w, ((alvodor.vtsbq)(o.hkmfe)));
				}
				if ((o.hkmfe.GetType() == typeof(jiwrt))) {
					this.isGreaterThanOrEqualToSerializer = alvodor.hjwkq.ghpui("IsGreaterThanOrEqualTo", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.isGreaterThanOrEqualToSerializer.jsriw(w, ((alvodor.jiwrt)(o.hkmfe)));
				}
				if ((o.hkmfe.GetType() == typeof(esfiz))) {
					this.andSerializer = alvodor.llxmj.msedk("And", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.andSerializer.jsriw(w, ((alvodor.esfiz)(o.hkmfe)));
				}
				if ((o.hkmfe.GetType() == typeof(pmacm))) {
					this.containsSerializer = alvodor.ymuyg.ujhqa("Contains", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.containsSerializer.jsriw(w, ((alvodor.pmacm)(o.hkmfe)));
				}
				if ((o.hkmfe.GetType() == typeof(tyzvv))) {
					this.excludesSerializer = alvodor.cchgk.cupuv("Excludes", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.excludesSerializer.jsriw(w, ((alvodor.tyzvv)(o.hkmfe)));
				}
				if ((o.hkmfe.GetType() == typeof(ejysm))) {
					this.existsSerializer = alvodor.jajzb.jtvcs("Exists", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.existsSerializer.jsriw(w, ((alvodor.ejysm)(o.hkmfe)));
				}
				if ((o.hkmfe.GetType() == typeof(qipuj))) {
					this.isEqualToSerializer = alvodor.ydvsz.desxo("IsEqualTo", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.isEqualToSerializer.jsriw(w, ((alvodor.qipuj)(o.hkmfe)));
				}
				if ((o.hkmfe.GetType() == typeof(fbdnj))) {
					this.isGreaterThanSerializer = alvodor.stpyu.ddbiq("IsGreaterThan", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.isGreaterThanSerializer.jsriw(w, ((alvodor.fbdnj)(o.hkmfe)));
				}
				if ((o.hkmfe.GetType() == typeof(zxvby))) {
					this.orSerializer = alvodor.bjbjp.cszef("Or", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.orSerializer.jsriw(w, ((alvodor.zxvby)(o.hkmfe)));
				}
				if ((o.hkmfe.GetType() == typeof(ejctn))) {
					this.isLessThanSerializer = alvodor.spxsh.pdcvq("IsLessThan", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.isLessThanSerializer.jsriw(w, ((alvodor.ejctn)(o.hkmfe)));
				}
				if ((o.hkmfe.GetType() == typeof(hcqsc))) {
					this.searchExpressionSerializer = alvodor.uecvm.wsdaf("SearchExpression", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.searchExpressionSerializer.mugqn(w, ((alvodor.hcqsc)(o.hkmfe)));
				}
				// A nested azpun goes back through ulpmp, which may return this very instance from
				// the cache. The notSerializer field is overwritten on each call and keeps only
				// the last serializer used.
				if ((o.hkmfe.GetType() == typeof(azpun))) {
					this.notSerializer = alvodor.dnsym.ulpmp("Not", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.notSerializer.jsriw(w, ((alvodor.azpun)(o.hkmfe)));
				}
				if ((o.hkmfe.GetType() == typeof(ovlwt))) {
					this.isNotEqualToSerializer = alvodor.qlrxd.nbmtt("IsNotEqualTo", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.isNotEqualToSerializer.jsriw(w, ((alvodor.ovlwt)(o.hkmfe)));
				}
			}
			if ((this.uhbjz != null)) {
				w.WriteEndElement();
			}
		}
	}
}
