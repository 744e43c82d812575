/*
 * ClientHello helpers: lzbky folds a legacy ltexi hello into a gfoqx, cyovz adds the configured
 * application-layer protocols as a tfhlq extension, and hlouz wraps raw bytes in an ltexi. In
 * lzbky the uiwqq entries are merged first, and then a new gfoqx is built from the chosen random
 * and session id, the combined cipher suites and both extension lists.
 */
using System.Collections.Generic;
using System.Linq;

namespace idwzl
{
	internal static class npyqc
	{
		public static gfoqx lzbky(this gfoqx tls13ClientHello, ltexi tls12ClientHello)
		{
			if (tls13ClientHello == null)
			{
				throw new System.ArgumentNullException("tls13ClientHello");
			}
			if (tls12ClientHello == null)
			{
				throw new System.ArgumentNullException("tls12ClientHello");
			}
			supgy<byte> legacyRandom = lpujd.ijtpe<byte>(tls12ClientHello.lvxou);
			// The legacy random and session id win unless their wrapped value reports ffiau, in
			// which case the gfoqx's own pxumt or beuie is kept.
			supgy<byte> random = (legacyRandom.ffiau ? tls13ClientHello.pxumt : ((supgy<byte>)tls12ClientHello.lvxou));
			supgy<byte> sessionId = (lpujd.ijtpe<byte>(tls12ClientHello.uyqnx).ffiau ? tls13ClientHello.beuie : ((supgy<byte>)tls12ClientHello.uyqnx));
			supgy<ushort> legacyCiphers = tls12ClientHello.vwfeq();
			ushort[] cipherSuites = tls13ClientHello.ofoqr.adzqn(legacyCiphers).zkfqw();
			alioc[] legacyExtensions = xmbsr.nvxcb(tls12ClientHello).ToArray();
			// This call must run before the loops, because it may replace the gfoqx's uiwqq
			// extension through ojdki, and the later loop over hlyrm copies that merged entry.
			MergeExtensionEntries(legacyExtensions, tls13ClientHello);
			urmsg extensions = urmsg.ruvmn();
			foreach (alioc extension in legacyExtensions)
			{
				// Legacy extensions with tkaji set are dropped, and the rest are added before all
				// of the gfoqx's own extensions.
				if (!extension.tkaji)
				{
					extensions.dbijl(extension);
				}
			}
			foreach (alioc extension in tls13ClientHello.hlyrm)
			{
				extensions.dbijl(extension);
			}
			return new gfoqx((vgdns)771, random, sessionId, (supgy<ushort>)cipherSuites, tls13ClientHello.yzmtt, (bfdpy)extensions, tls13ClientHello.kjtgx);
		}

		private static void MergeExtensionEntries(IEnumerable<alioc> legacyExtensions, gfoqx clientHello)
		{
			if (!legacyExtensions.Any())
			{
				return;
			}
			kfstl<alioc> current = clientHello.pcznj(hknxx.uiwqq);
			pulai existing = current.mfxef().ippqf<pulai>();
			// SingleOrDefault throws if the legacy list holds two uiwqq extensions; if there are
			// none, the gfoqx is left untouched.
			alioc legacy = legacyExtensions.SingleOrDefault((alioc extension) => extension.ibnxd == hknxx.uiwqq);
			if (legacy == null)
			{
				return;
			}
			pulai offered = legacy.ippqf<pulai>();
			// Except keeps offered entries that are not already present, once each. For example,
			// existing {A, B} and offered {B, C, C} give missing {C}; if nothing is missing,
			// nothing changes.
			nxfcx[] missing = offered.durfi.Except(existing.durfi).ToArray();
			if (!missing.Any())
			{
				return;
			}
			pulai merged = new pulai(pncid.wihis<nxfcx>(existing.durfi, (supgy<nxfcx>)missing), hbord.biuym);
			clientHello.ojdki(merged);
		}

		public static void cyovz(Rebex.Net.TlsParameters parameters, urmsg extensions)
		{
			AddApplicationProtocols(parameters, extensions);
		}

		private static void AddApplicationProtocols(Rebex.Net.TlsParameters parameters, urmsg extensions)
		{
			string[] applicationLayerProtocols = parameters.GetApplicationLayerProtocols();
			// A null or empty protocol list adds nothing.
			if (applicationLayerProtocols != null && applicationLayerProtocols.Length != 0)
			{
				tfhlq extension = new tfhlq((gplik<string>)applicationLayerProtocols, hbord.biuym);
				extensions.dbijl(extension);
			}
		}

		public static ltexi hlouz(supgy<byte> rawData)
		{
			if (rawData.ffiau)
			{
				throw new System.ArgumentException("rawData");
			}
			return new ltexi(rawData.zkfqw(), rawData.mlwpx, rawData.gecka);
		}
	}
}
