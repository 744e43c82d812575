/*
 * Chooses a client certificate from a fixed list when asked, and otherwise defers to a fallback
 * handler, which is ufvdm.fjexr when none is given.
 */
using System.Collections.Generic;
using System.Linq;

namespace ntcst {
	internal class mmviy : kokxj {
		private readonly List<cosor> certificates;
		private readonly kokxj fallback;

		public mmviy(brjag certificates, kokxj fallback) {
			this.certificates = new List<cosor>(certificates);
			this.fallback = (fallback ?? ufvdm.fjexr);
		}

		/// <summary>
		/// Tries usage 23 first and then 17, against a store built from the list. If neither finds
		/// a match, the fallback handler answers.
		/// </summary>
		public rdvpu vzfnk(abelj session, mwefz[] issuers) {
			using (ljjju store = ljjju.qygqy(this.certificates)) {
				rdvpu chain = this.FindCertificate(store, issuers, (tfulp)23);
				if (chain == null) {
					chain = this.FindCertificate(store, issuers, (tfulp)17);
				}
				if (chain != null) {
					return chain;
				}
			}
			return this.fallback.vzfnk(session, issuers);
		}

		private rdvpu FindCertificate(ljjju store, mwefz[] issuers, tfulp usage) {
			cosor[] matches;
			// Without issuers, any certificate with the requested usage qualifies.
			if (issuers != null && issuers.Length != 0) {
				matches = store.lxzgl(issuers, usage);
			} else {
				matches = store.kikya(usage);
			}
			if (matches != null && matches.Length != 0) {
				// Results are mapped back to the list by eotsw, so list order decides among
				// several matches.
				return rdvpu.fqhdq(this.certificates.First(certificate => matches.Any(match => match.eotsw == certificate.eotsw)));
			}
			return null;
		}
	}
}
