/*
 * Wraps certificate validation for a session and caches the hex fingerprint of the last accepted
 * certificate, so the same certificate again is accepted without checks. For a new certificate,
 * the decision comes first from a settings flag that accepts outright. Next it comes from an event
 * raised on the owner with ValidationArgs. Otherwise innerVerifier, or the verifier held in
 * settings, decides. Only an accepted result updates the cached fingerprint.
 */
using Rebex;
using Rebex.Net;

namespace przdo
{
	internal class ukwwo : dbehr
	{
		/// <summary>
		/// Lets event handlers see the validation options and report a decision; Decision stays
		/// null when no handler set one.
		/// </summary>
		private class ValidationArgs : vpxor
		{
			public waaeh? Decision
			{
				get
				{
					return uxlqz;
				}
			}

			public ValidationArgs(tbikc socket, string commonName, oclel chain, hkqkm options)
				: base(socket, commonName, chain)
			{
				zrfbf = options;
			}
		}

		private readonly jepgk owner;

		private readonly dbehr innerVerifier;

		private string acceptedFingerprint;

		public ukwwo(jepgk session, dbehr verifier)
		{
			owner = session;
			innerVerifier = verifier;
		}

		public waaeh skwdi(tbikc socket, string commonName, oclel chain)
		{
			// BitConverter.ToString yields dash-separated hex, used only to compare against the
			// cached value.
			string fingerprint = global::System.BitConverter.ToString(chain.ahoxv.cdrgx());
			if (acceptedFingerprint != fingerprint)
			{
				waaeh? decision = null;
				kztul settings = owner.efonx;
				hkqkm options = settings.yemda;
				if (commonName == null && socket.yijeo == TlsConnectionEnd.Client)
				{
					// A client with no expected name substitutes a fixed string, which the final
					// result mapping recognizes.
					commonName = global::gp.he(56079);
				}
				if (settings.lvtej)
				{
					decision = waaeh.ukngg;
				}
				else if (owner.ayukj)
				{
					ValidationArgs args = new ValidationArgs(socket, commonName, chain, options);
					owner.oqdft(args);
					decision = args.Decision;
				}
				waaeh result;
				if (decision.HasValue)
				{
					result = decision.Value;
				}
				else
				{
					dbehr verifier = innerVerifier ?? settings.xljkw;
					// A reference comparison: this one built-in verifier is called through
					// nmqlw.mvgvo, with a mode chosen by settings.dqwqc, rather than through
					// skwdi.
					if ((object)verifier == (object)nmqlw.acyab)
					{
						yjime mode = (yjime)(settings.dqwqc ? 2 : 1);
						result = nmqlw.mvgvo(socket, commonName, chain, options, mode);
					}
					else
					{
						result = verifier.skwdi(socket, commonName, chain);
					}
				}
				if (result == waaeh.ukngg)
				{
					acceptedFingerprint = fingerprint;
				}
				else if (result == waaeh.bbcfw && commonName == global::gp.he(56079))
				{
					result = waaeh.zmcmf;
				}
				return result;
			}
			return waaeh.ukngg;
		}
	}
}
