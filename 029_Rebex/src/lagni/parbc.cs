using System.Collections.Generic;
using System.Linq;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace lagni
{
	class parbc : ICertificateRequestHandler
	{
		private readonly List<Certificate> certificates;
		private readonly ICertificateRequestHandler fallbackHandler;

		public parbc(CertificateCollection certificates, ICertificateRequestHandler fallbackHandler)
		{
			// The certificates are copied, so later changes to the supplied collection do not
			// affect the lookup. The copy also keeps the supplied order, which decides which match
			// is chosen first.
			this.certificates = new List<Certificate>(certificates);
			// A null fallback is replaced with NoCertificate, so Request can always delegate.
			this.fallbackHandler = fallbackHandler ?? CertificateRequestHandler.NoCertificate;
		}

		/// <summary>
		/// Performs the custom certificate request for the given socket and the list of the issuers.
		/// </summary>
		/// <param name="socket">A TLS socket that requests for the certificate.</param>
		/// <param name="issuers">The distinguished names of the certificate senders.</param>
		/// <returns>The certificate chain.</returns>
		public CertificateChain Request(TlsSocket socket, DistinguishedName[] issuers)
		{
			// using temporary store for faster lookup
			using (var store = CertificateStore.uhuse(certificates))
			{
				// The lookup first tries the stricter option set 23, then the looser set 17. The
				// fallback handler is used only when both return nothing.
				var chain = FindChain(store, issuers, (CertificateFindOptions)23);

				// fall back to a less strict search
				if (chain == null)
					chain = FindChain(store, issuers, (CertificateFindOptions)17);

				if (chain != null)
					return chain;
			}

			// otherwise use fallback handler
			return fallbackHandler.Request(socket, issuers);
		}

		private CertificateChain FindChain(CertificateStore store, DistinguishedName[] issuers, CertificateFindOptions options)
		{
			Certificate[] matchingCertificates;

			// A null or empty issuer list means any issuer is acceptable, so the search is not
			// filtered by issuer.
			if (issuers != null && issuers.Length > 0)
				matchingCertificates = store.FindCertificates(issuers, options);
			else
				matchingCertificates = store.FindCertificates(options);

			// Matches are mapped back to the instances in the supplied list by thumbprint. The
			// chain is built from the first match in supplied order, not from the copy in the
			// store.
			if (matchingCertificates != null && matchingCertificates.Length > 0)
				return CertificateChain.BuildFrom(certificates.First(candidate =>
					matchingCertificates.Any(match => match.Thumbprint == candidate.Thumbprint)));

			return null;
		}
	}
}
