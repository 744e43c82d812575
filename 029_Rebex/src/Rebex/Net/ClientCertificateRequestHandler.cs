using System.Collections.Generic;
using System.Linq;
using Rebex.Security.Certificates;

namespace Rebex.Net
{
	/// <summary>
	/// Picks a client certificate that has a private key from a fixed collection, preferring
	/// digital signature key usage. Otherwise it defers to the secondary handler, which is
	/// NoCertificate when none is given.
	/// </summary>
	internal class ClientCertificateRequestHandler : ICertificateRequestHandler
	{
		private readonly List<Certificate> _certificates;
		private readonly ICertificateRequestHandler _secondaryHandler;

		public ClientCertificateRequestHandler(CertificateCollection certificates, ICertificateRequestHandler secondaryHandler)
		{
			// Copied here, so later changes to the passed collection are not seen.
			_certificates = new List<Certificate>(certificates);
			_secondaryHandler = secondaryHandler ?? CertificateRequestHandler.NoCertificate;						
		}

		public CertificateChain Request(TlsSocket socket, DistinguishedName[] issuers)
		{
			using(var store = new CertificateStore(_certificates))
			{
				CertificateChain chain;

				// search the store first
				// check for digital signature usage
				chain = FindCertificate(store, issuers, CertificateFindOptions.HasPrivateKey | CertificateFindOptions.SignatureHashSha512 | CertificateFindOptions.KeyUsageDigitalSignature);

				// if there are no matching certificates for digital signature usage, search for other key usage
				if(chain == null)
				{
					chain = FindCertificate(store, issuers,CertificateFindOptions.HasPrivateKey);
				}

				if(chain != null)
				{	
					return chain;
				}
			}

			// no certificate found in the collection -> try the fallback
			return _secondaryHandler.Request(socket, issuers);
		}

		private CertificateChain FindCertificate(CertificateStore store, DistinguishedName[] issuers, CertificateFindOptions options)
		{
			Certificate[] certs;
			// A null or empty issuer list means certificates from any issuer match.
			if(issuers != null && issuers.Length > 0)
			{
				certs = store.FindCertificates(issuers, options);
			}
			else
			{
				certs = store.FindCertificates(options);
			}

			if (certs != null && certs.Length > 0)
			{
				// find one that we have in our collection
				return CertificateChain.BuildFrom(_certificates.First(cc => certs.Any(c => c.Thumbprint == cc.Thumbprint)));
			}

			return null;
		}
	}
}
