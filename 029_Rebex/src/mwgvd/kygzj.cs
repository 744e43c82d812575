/*
 * Derives negotiation lists from TlsParameters. nytfk and ihnfo run a fixed master list of curves
 * or signature algorithms through a filter object, which first checks the enabled-flags mask and
 * then per-item availability. FilterSupported keeps master-list order and throws a TlsException
 * when nothing survives. kkgoo orders the enabled TLS versions, preferred ones first, and packs
 * them as empty, a single value, or an array.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace mwgvd
{
	internal static class kygzj
	{
		/// <summary>
		/// True when the enabled versions from zqqoy share at least one bit with tlsVersions, so
		/// passing several flags asks whether any of them is enabled.
		/// </summary>
		public static bool vmxhl(this global::Rebex.Net.TlsParameters @this, global::Rebex.Net.TlsVersion tlsVersions)
		{
			return (@this.zqqoy() & tlsVersions) != 0;
		}

		/// <summary>
		/// Maps a curve to its bit in the enabled-curves mask; oqyqi, which is in AllCurves, has no
		/// case and gets cjmvg.
		/// </summary>
		private static jlnyj GetCurveFlag(umrrl value)
		{
			switch (value)
			{
			case umrrl.cykzn:
				return jlnyj.ymaet;
			case umrrl.konlk:
				return jlnyj.dphvg;
			case umrrl.gpxyg:
				return jlnyj.iakjz;
			case umrrl.nxtlq:
				return jlnyj.gtnoh;
			case umrrl.ncugk:
				return jlnyj.zraxl;
			case umrrl.eznlr:
				return jlnyj.ysxyj;
			case umrrl.beyle:
				return jlnyj.hgfns;
			case umrrl.ksqax:
				return jlnyj.ttvrq;
			case umrrl.vzgbj:
				return jlnyj.rkpzt;
			default:
				return jlnyj.cjmvg;
			}
		}

		/// <summary>
		/// Maps a signature algorithm to its bit in the enabled-algorithms mask; kevhv, listed in
		/// AllSignatureAlgorithms, falls through to zhojx.
		/// </summary>
		private static hlaiq GetSignatureFlag(ycuqf value)
		{
			switch (value)
			{
			case ycuqf.gnenf:
				return hlaiq.urbqx;
			case ycuqf.akjtr:
				return hlaiq.ygxni;
			case ycuqf.csmkr:
				return hlaiq.nlqnu;
			case ycuqf.yuggg:
				return hlaiq.cqskz;
			case ycuqf.usuxd:
				return hlaiq.vhaxx;
			case ycuqf.fqcpg:
				return hlaiq.tqdux;
			case ycuqf.cmhjb:
				return hlaiq.cvupx;
			case ycuqf.tmqax:
				return hlaiq.ajwbi;
			case ycuqf.shpma:
				return hlaiq.kjruf;
			case ycuqf.emuum:
				return hlaiq.vqdtn;
			case ycuqf.kehmf:
				return hlaiq.hibwo;
			case ycuqf.obxvn:
				return hlaiq.obyxm;
			case ycuqf.tsjzf:
				return hlaiq.rlvdc;
			case ycuqf.dpwwj:
				return hlaiq.zbwde;
			case ycuqf.twnpo:
				return hlaiq.yijik;
			default:
				return hlaiq.zhojx;
			}
		}

		public static umrrl[] nytfk(this global::Rebex.Net.TlsParameters @this)
		{
			kygzj.CurveFilter filter = new kygzj.CurveFilter();
			filter.enabledCurves = @this.bnsqe;
			// Unless cnann.qobfv is set, five curve bits are cleared, including zraxl for ncugk,
			// which has no availability check of its own below.
			if (!cnann.qobfv)
			{
				filter.enabledCurves &= ~(jlnyj.zraxl | jlnyj.gtnoh | jlnyj.ymaet | jlnyj.dphvg | jlnyj.iakjz);
			}
			// Each of the four curves cykzn, konlk, gpxyg and nxtlq is usable only if optlr
			// confirms it for TLS 1.3 with its yvmmg value; IsUsable consults these flags.
			filter.firstCurveAvailable = @this.optlr(yvmmg.bmtny, global::Rebex.Net.TlsProtocol.TLS13);
			filter.secondCurveAvailable = @this.optlr(yvmmg.rhzsu, global::Rebex.Net.TlsProtocol.TLS13);
			filter.thirdCurveAvailable = @this.optlr(yvmmg.fliik, global::Rebex.Net.TlsProtocol.TLS13);
			filter.fourthCurveAvailable = @this.optlr(yvmmg.qjsmo, global::Rebex.Net.TlsProtocol.TLS13);
			// If none of the four curves is available, an empty result is reported with the plugin
			// message instead of the generic one.
			string message = (filter.firstCurveAvailable || filter.secondCurveAvailable || filter.thirdCurveAvailable || filter.fourthCurveAvailable) ? "All usable elliptic curves have been disabled." : "TLS 1.3 requires elliptic curve cryptography, which needs a plugin on this platform. See https://www.tls-vendor.example/kb/elliptic-curve-plugins/ for more information.";
			return kygzj.FilterSupported<umrrl>(kygzj.AllCurves, new Func<umrrl, bool>(filter.IsUsable), message);
		}

		public static ycuqf[] ihnfo(this global::Rebex.Net.TlsParameters @this)
		{
			kygzj.SignatureFilter filter = new kygzj.SignatureFilter();
			filter.parameters = @this;
			// The filter keeps both the mask and the parameters, since IsUsable needs the
			// parameters for its key checks.
			filter.enabledAlgorithms = filter.parameters.ppabd;
			return kygzj.FilterSupported<ycuqf>(kygzj.AllSignatureAlgorithms, new Func<ycuqf, bool>(filter.IsUsable), "All usable signature algorithms have been disabled.");
		}

		/// <summary>
		/// Returns the items that pass predicate, in the order given; an empty result throws a
		/// TlsException with notSupportedMessage, so callers never receive an empty array.
		/// </summary>
		private static TPrivate[] FilterSupported<TPrivate>(TPrivate[] items, Func<TPrivate, bool> predicate, string notSupportedMessage)
		{
			List<TPrivate> list = new List<TPrivate>();
			foreach (TPrivate item in items)
			{
				if (predicate(item))
				{
					list.Add(item);
				}
			}
			if (list.Count == 0)
			{
				throw new global::Rebex.Net.TlsException(hxwnw.vkiik, bhjqe.cbfri, notSupportedMessage, null);
			}
			return list.ToArray();
		}

		public static wzitz<nrwbe> kkgoo(this global::Rebex.Net.TlsParameters @this)
		{
			global::Rebex.Net.TlsVersion tlsVersion = @this.zqqoy();
			global::Rebex.Net.TlsVersion remaining = tlsVersion;
			List<nrwbe> list = null;
			nrwbe single = nrwbe.siwwu;
			// Preferred versions come first, in their listed order; SSL30 and entries not fully
			// inside remaining are skipped, and removing each one from remaining stops a repeated
			// entry from being added twice.
			global::Rebex.Net.TlsVersion[] preferredVersions = @this.yyfrr;
			if (preferredVersions != null && preferredVersions.Length != 0)
			{
				global::Rebex.Net.TlsVersion[] array = preferredVersions;
				for (int i = 0; i < array.Length; i++)
				{
					global::Rebex.Net.TlsVersion version = array[i];
					// A preferred entry combining several flags passes this test and reaches
					// axvhx, which throws for it.
					if (version != global::Rebex.Net.TlsVersion.SSL30 && (remaining & version) == version)
					{
						remaining &= ~version;
						kygzj.AddVersion(ref single, ref list, version);
					}
				}
			}
			// Enabled versions not named in the preference list follow from newest to oldest. For
			// example, enabled TLS12|TLS13 with preferred [TLS12] gives TLS12, then TLS13; SSL30
			// bits left in remaining are never added.
			if (remaining != 0)
			{
				if ((remaining & global::Rebex.Net.TlsVersion.TLS13) != 0)
				{
					kygzj.AddVersion(ref single, ref list, global::Rebex.Net.TlsVersion.TLS13);
				}
				if ((remaining & global::Rebex.Net.TlsVersion.TLS12) != 0)
				{
					kygzj.AddVersion(ref single, ref list, global::Rebex.Net.TlsVersion.TLS12);
				}
				if ((remaining & global::Rebex.Net.TlsVersion.TLS11) != 0)
				{
					kygzj.AddVersion(ref single, ref list, global::Rebex.Net.TlsVersion.TLS11);
				}
				if ((remaining & global::Rebex.Net.TlsVersion.TLS10) != 0)
				{
					kygzj.AddVersion(ref single, ref list, global::Rebex.Net.TlsVersion.TLS10);
				}
			}
			// No versions at all yields the empty result from dihry.oguqe.
			if (list != null || single != nrwbe.siwwu)
			{
				return kygzj.CreateVersions(list, single);
			}
			return dihry.oguqe<nrwbe>();
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static wzitz<nrwbe> CreateVersions(List<nrwbe> list, nrwbe singleValue)
		{
			// Empty, one or many versions become an empty value, the single value or an array
			// respectively, relying on wzitz's conversions.
			if (list == null && singleValue == nrwbe.siwwu)
			{
				return dihry.oguqe<nrwbe>();
			}
			if (list != null)
			{
				return list.ToArray();
			}
			return singleValue;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static void AddVersion(ref nrwbe single, ref List<nrwbe> list, global::Rebex.Net.TlsVersion version)
		{
			if (single == nrwbe.siwwu)
			{
				single = version.axvhx();
				return;
			}
			if (list == null)
			{
				list = new List<nrwbe>(8)
				{
					single
				};
			}
			list.Add(version.axvhx());
		}

		/// <summary>
		/// Order here is the order of nytfk's result.
		/// </summary>
		private static readonly umrrl[] AllCurves = new umrrl[]
		{
			umrrl.cykzn,
			umrrl.konlk,
			umrrl.gpxyg,
			umrrl.nxtlq,
			umrrl.oqyqi,
			umrrl.ncugk,
			umrrl.eznlr,
			umrrl.beyle,
			umrrl.ksqax,
			umrrl.vzgbj
		};

		/// <summary>
		/// Order here is the order of ihnfo's result.
		/// </summary>
		private static readonly ycuqf[] AllSignatureAlgorithms = new ycuqf[]
		{
			ycuqf.akjtr,
			ycuqf.fqcpg,
			ycuqf.cmhjb,
			ycuqf.tmqax,
			ycuqf.shpma,
			ycuqf.emuum,
			ycuqf.obxvn,
			ycuqf.tsjzf,
			ycuqf.dpwwj,
			ycuqf.kehmf,
			ycuqf.kevhv,
			ycuqf.gnenf,
			ycuqf.usuxd,
			ycuqf.twnpo,
			ycuqf.yuggg,
			ycuqf.csmkr
		};

		/// <summary>
		/// Holds the curve mask and the four optlr results captured by nytfk, so IsUsable can serve
		/// as the FilterSupported predicate.
		/// </summary>
		private sealed class CurveFilter
		{
			public jlnyj enabledCurves;

			public bool firstCurveAvailable;

			public bool secondCurveAvailable;

			public bool thirdCurveAvailable;

			public bool fourthCurveAvailable;

			internal bool IsUsable(umrrl curve)
			{
				if ((kygzj.GetCurveFlag(curve) & this.enabledCurves) == 0)
				{
					return false;
				}
				// Only the four curves with optlr checks depend on those flags; any other curve
				// needs just its mask bit. For example, cykzn with ymaet enabled is usable exactly
				// when firstCurveAvailable is true.
				switch (curve)
				{
				case umrrl.cykzn:
					return this.firstCurveAvailable;
				case umrrl.konlk:
					return this.secondCurveAvailable;
				case umrrl.gpxyg:
					return this.thirdCurveAvailable;
				case umrrl.nxtlq:
					return this.fourthCurveAvailable;
				default:
					return true;
				}
			}
		}

		private sealed class SignatureFilter
		{
			public hlaiq enabledAlgorithms;

			public Rebex.Net.TlsParameters parameters;

			internal bool IsUsable(ycuqf algorithm)
			{
				if ((kygzj.GetSignatureFlag(algorithm) & this.enabledAlgorithms) == 0)
				{
					return false;
				}
				// The ECDSA and Ed25519 entries also need bqkqi to accept the key algorithm with
				// the listed OID; obxvn, tsjzf and dpwwj are never usable, whatever the mask says.
				switch (algorithm)
				{
				case ycuqf.akjtr:
					return this.parameters.bqkqi(AsymmetricKeyAlgorithmId.ECDsa, "1.2.840.10045.3.1.7");
				case ycuqf.fqcpg:
					return this.parameters.bqkqi(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.34");
				case ycuqf.cmhjb:
					return this.parameters.bqkqi(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.35");
				case ycuqf.kehmf:
					return this.parameters.bqkqi(AsymmetricKeyAlgorithmId.Ed25519, "1.3.101.112");
				case ycuqf.obxvn:
					return false;
				case ycuqf.tsjzf:
					return false;
				case ycuqf.dpwwj:
					return false;
				default:
					return true;
				}
			}
		}
	}
}
