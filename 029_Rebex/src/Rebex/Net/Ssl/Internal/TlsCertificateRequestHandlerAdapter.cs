using System.Collections.Generic;
using System.Linq;
using Rebex.Security.Certificates;

namespace Rebex.Net.Ssl.Internal
{
	/// <summary>
	/// Wraps the polymorphic certificate provider, asking multiple stores and providing selection strategy
	/// </summary>
	internal class TlsCertificateRequestHandlerAdapter : ICertificateRequestHandler
	{
		private readonly ICertificateRequestHandler futureCertificateRequestHandler;
		private readonly List<Certificate> certs;

		/// <summary> C-tor </summary>
		public TlsCertificateRequestHandlerAdapter(
			CertificateCollection certificateCollection, ICertificateRequestHandler futureCertificateRequestHandler)
		{
			// Copied so later changes to the caller's collection do not affect selection.
			certs = new List<Certificate>(certificateCollection);
			// Without a fallback handler, the NoCertificate handler is used when nothing matches.
			this.futureCertificateRequestHandler = futureCertificateRequestHandler ?? CertificateRequestHandler.NoCertificate;
		}

		/// <summary> Request a client certificate (if it has one) for authenticating </summary>
		public CertificateChain Request(TlsSocket socket, DistinguishedName[] issuers)
		{
			// The store is opened only for the search and closed before the fallback handler is
			// asked.
			using (var store = CertificateStore.Open(certs))
			{
				// if user provides a certificate, that supports private key, this is probably the one
				var findOptions = CertificateFindOptions.IsTimeValid
				                  | CertificateFindOptions.HasPrivateKey
				                  | CertificateFindOptions.ClientAuthentication
				                  | CertificateFindOptions.SmartCardLogon;
				var cc = BuildFrom(store, issuers, findOptions);
				if (cc == null)
				{
					// good luck for such certificate
					findOptions = CertificateFindOptions.IsTimeValid | CertificateFindOptions.SmartCardLogon;
					cc = BuildFrom(store, issuers, findOptions);
				}

				if (cc != null)
				{
					return cc;
				}
			}

			// generally, accepted issuers are a (unordered) list, that is used to aid for certificate selection
			return futureCertificateRequestHandler.Request(socket, issuers);
		}

		/// <summary> [_https://www.ietf.org/rfc/rfc5246.txt_, 7.4.4] states </summary>
		/// <remarks> A list of DN for "acceptable certificate authorities".  
		/// This field is a sequence of length-delimited
		/// distinguished names [X501]. Distinguished names are
		/// represented in DER-encoded format [X509]. These
		/// distinguished names may specify a desired distinguished
		/// name for a root CA or for a subordinate CA; thus, this
		/// message can be used both to describe known roots and a
		/// desired authorization space. </remarks>
		private CertificateChain BuildFrom(
			CertificateStore store, DistinguishedName[] issuers, CertificateFindOptions opts)
		{
			Certificate[] foundCerts;
			// An empty or null issuer list means any issuer is acceptable.
			if (issuers?.Length > 0)
			{
				foundCerts = store.FindCertificates(issuers, opts);
			}
			else
			{
				foundCerts = store.FindCertificates(opts);
			}

			if (foundCerts?.Length > 0)
			{
				// Picks the first certificate in the supplied order that matches, not the store's
				// order. First cannot throw here because every found certificate came from the
				// same list.
				return CertificateChain.BuildFrom(certs.First(c => 
					foundCerts.Any(cn => cn.Thumbprint == c.Thumbprint)));
			}

			return null;
		}
	}
}
