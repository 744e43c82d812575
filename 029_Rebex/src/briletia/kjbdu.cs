/*
 * Chooses and checks certificate chains for one TLS socket using settings supplied by ivqfr. bnqzp
 * and xgnxu pick the local chain to present, avwix and tsrsl hand chain work to settings objects,
 * and xiqxb supplies the issuer list. tsrsl and xiqxb call sdjow before doing their work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography;
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace briletia
{
	internal class kjbdu : bsysu
	{
		private readonly ehrzx tlsSocket;

		private readonly ivqfr settings;

		public kjbdu(ehrzx socket, ivqfr parameters)
		{
			if (socket == null)
			{
				throw new ArgumentNullException(fb.fq(5470));
			}
			if (parameters == null)
			{
				throw new ArgumentNullException(fb.fq(38134));
			}
			tlsSocket = socket;
			settings = parameters;
		}

		public override oyrcz<fewdl> bnqzp(ekhih<pmrgt> issuers)
		{
			fewdl chain = settings.gopch.shdob(tlsSocket, issuers.qftqv());
			// A chain lacking dyvsm counts as no chain, so the caller sees an empty result.
			if (chain != null && chain.dyvsm != null)
			{
				return (oyrcz<fewdl>)chain;
			}
			return oyrcz<fewdl>.fjkmq;
		}

		public override ekhih<auspn> avwix(fewdl chain)
		{
			return qgncj(chain, settings.ylyng);
		}

		public override oyrcz<fewdl> xgnxu(ekhih<fewdl> chains, ekhih<tpmdj> signatureSchemes, ekhih<tpmdj> certificateSchemes)
		{
			ekhih<tpmdj> supportedSchemes = settings.gbavz().zjlqu;
			// commonSchemes is the part of the local supported schemes also offered by the peer in
			// signatureSchemes.
			ekhih<tpmdj> commonSchemes = ebgyg.dymrp<tpmdj>(((IEnumerable<tpmdj>)(object)supportedSchemes).Intersect((IEnumerable<tpmdj>)(object)signatureSchemes).ToArray());
			settings.yfuvp((ekhih<fewdl>)chains.qftqv());
			// A candidate must be non-null, have dyvsm, and offer a scheme that is in both
			// certificateSchemes and the supported list.
			fewdl[] candidates = ((IEnumerable<fewdl>)(object)chains).Where((fewdl candidate) => candidate != null && candidate.dyvsm != null && ((IEnumerable<tpmdj>)bsysu.yjxwp(candidate.dyvsm, false)).Intersect((IEnumerable<tpmdj>)(object)certificateSchemes).Intersect((IEnumerable<tpmdj>)(object)supportedSchemes).Any()).ToArray();
			if (candidates.Length == 0)
			{
				return oyrcz<fewdl>.fjkmq;
			}
			// Selection relaxes in three passes: first a chain whose every certificate passes
			// IsAllowedAt, then one whose first certificate passes, then one whose first
			// certificate has a nonzero scheme that ixbmo rejects not. Within each pass the
			// earliest candidate wins.
			foreach (fewdl chain in candidates)
			{
				bool allowed = true;
				for (int j = 0; allowed && j < chain.kaawp; j++)
				{
					if (!IsAllowedAt(chain, j, commonSchemes))
					{
						allowed = false;
					}
				}
				if (allowed)
				{
					return (oyrcz<fewdl>)chain;
				}
			}
			foreach (fewdl chain in candidates)
			{
				if (IsAllowedAt(chain, 0, commonSchemes))
				{
					return (oyrcz<fewdl>)chain;
				}
			}
			for (int i = 0; i < candidates.Length; i++)
			{
				fewdl chain = candidates[i];
				wtlvl issuer = ((chain.kaawp > 1) ? chain[1] : null);
				tpmdj scheme = uwvjd(chain[0], issuer);
				if (scheme != 0 && !ixbmo(scheme))
				{
					return (oyrcz<fewdl>)chain;
				}
			}
			return oyrcz<fewdl>.fjkmq;
		}

		/// <summary>
		/// A certificate with mildp set passes; otherwise its scheme comes from uwvjd with the next
		/// certificate as issuer, or null for the last, and a zero scheme fails.
		/// </summary>
		private static bool IsAllowedAt(fewdl chain, int index, ekhih<tpmdj> allowedSchemes)
		{
			wtlvl certificate = chain[index];
			if (certificate.mildp)
			{
				return true;
			}
			index++;
			wtlvl issuer = ((index < chain.kaawp) ? chain[index] : null);
			tpmdj scheme = uwvjd(certificate, issuer);
			if (scheme != 0)
			{
				return allowedSchemes.alnjo((Func<tpmdj, bool>)((tpmdj s) => s == scheme));
			}
			return false;
		}

		public override hgtqf tsrsl(fewdl chain, ealzp hostName)
		{
			sdjow();
			string text = null;
			// The host name text is passed only when dbweu holds; otherwise qhegf receives null.
			if (hostName.dbweu)
			{
				text = (string)hostName;
			}
			return settings.zdspk.qhegf(tlsSocket, text, chain);
		}

		public override ekhih<pmrgt> xiqxb(ealzp hostName)
		{
			sdjow();
			return (ekhih<pmrgt>)settings.vgtvz();
		}
	}
}
