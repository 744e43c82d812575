/*
 * Chooses a client certificate chain from a fixed list when a server asks for one. It searches
 * first for certificates usable for client authentication, then for any certificate, limited to
 * the requested issuers when the server named any. If both searches find nothing, the request is
 * passed on to a fallback handler.
 */
using System.Collections.Generic;

namespace Rebex.Net.Security
{
	/// <summary>
	/// Provides a client certificate chain chosen from a list of certificates.
	/// </summary>
	internal class CertificateListRequestHandler : ICertificateRequestHandler
	{
		readonly List<Certificate> items;
		readonly ICertificateRequestHandler fallback;

		public CertificateListRequestHandler(CertificateCollection items, ICertificateRequestHandler fallback)
		{
			// Copying the collection isolates the handler from later changes to it, and the copy's
			// order decides which certificate is preferred.
			this.items = new List<Certificate>(items);
			// A null fallback becomes CertificateRequestHandlers.None, so the final delegation
			// never needs a null check.
			this.fallback = fallback ?? CertificateRequestHandlers.None;
		}

		public CertificateChain Request(TlsSocket socket, DistinguishedName[] issuers)
		{
			using (CertificateStore lookup = new CertificateStore(items))
			{
				/* client authentication certificates */
				CertificateChain chain = GetMatchingChain(lookup, issuers, CertificateFindOptions.ClientAuthentication);
				if (chain == null)
				{
					/* fallback */
					chain = GetMatchingChain(lookup, issuers, CertificateFindOptions.Default);
				}

				if (chain != null)
					return chain;
			}

			// Reached only after the lookup store has been disposed, when neither search found a
			// match.
			return fallback.Request(socket, issuers);
		}

		private CertificateChain GetMatchingChain(CertificateStore lookup, DistinguishedName[] issuers, CertificateFindOptions options)
		{
			Certificate[] found;
			if (issuers != null && issuers.Length > 0)
			{
				found = lookup.FindCertificates(issuers, options);
			}
			else
			{
				found = lookup.FindCertificates(options);
			}

			if (found != null && found.Length > 0)
			{
				// Picks the first certificate in the original list order whose thumbprint appears
				// among the results, not the first result the store returned.
				Certificate certificate = System.Linq.Enumerable.First(items, x => System.Linq.Enumerable.Any(found, y => y.Thumbprint == x.Thumbprint));
				return CertificateChain.BuildFrom(certificate);
			}

			return null;
		}
	}
}
