/*
 * Builds handlers that answer a client-certificate request with a chain. The chain is either one
 * fixed up front, none at all, or built from the first match found in the personal store.
 * FromChain makes sure a fixed chain is non-null and non-empty and that its first certificate has
 * a private key.
 */
using System;

namespace Rebex.Net.Internal
{
	/// <summary>
	/// Provides handlers that supply a client certificate chain on request.
	/// </summary>
	public abstract class TlsCertificateRequestHandler
	{
		private TlsCertificateRequestHandler() { }

		public static ICertificateRequestHandler FromChain(TlsCertificateChain chain)
		{
			if (chain == null)
				throw new ArgumentNullException(StringTable.Get(55411));

			if (chain.Count == 0)
				throw new ArgumentException(StringTable.Get(56794), StringTable.Get(55411));

			if (!chain[0].HasPrivateKey())
				throw new ArgumentException(StringTable.Get(56614), StringTable.Get(55411));

			return new FixedChainHandler(chain);
		}

		public static ICertificateRequestHandler FromCertificate(TlsCertificate certificate, ChainBuildMode mode)
		{
			if (certificate == null)
				throw new ArgumentNullException(StringTable.Get(15219));

			// The chain is built from the certificate according to mode before the FromChain
			// checks run. The overload below wraps only the single certificate.
			return FromChain(TlsCertificateChain.Build(certificate, mode));
		}

		public static ICertificateRequestHandler FromCertificate(TlsCertificate certificate)
		{
			if (certificate == null)
				throw new ArgumentNullException(StringTable.Get(15219));

			return FromChain(TlsCertificateChain.FromCertificate(certificate));
		}

		public static readonly ICertificateRequestHandler NoCertificate
			= new NoCertificateHandler();

		public static readonly ICertificateRequestHandler StoreSearch
			= new StoreSearchHandler();

		private class NoCertificateHandler : ICertificateRequestHandler
		{
			public TlsCertificateChain Request(TlsCommon tls, IssuerName[] issuers)
			{
				return null;
			}
		}

		private class StoreSearchHandler : ICertificateRequestHandler
		{
			public TlsCertificateChain Request(TlsCommon tls, IssuerName[] issuers)
			{
				StoreSearchOptions options = StoreSearchOptions.ClientAuthentication;
				TlsCertificateStore store = new TlsCertificateStore(StoreLocationKind.Personal);

				TlsCertificate[] certificates;
				// A null or empty issuer list searches without any issuer filter.
				if (issuers == null || issuers.Length == 0)
					certificates = store.Find(options);
				else
					certificates = store.Find(issuers, options);

				// Null tells the caller that no certificate is available.
				if (certificates.Length == 0)
					return null;

				// Only the first match is used.
				return TlsCertificateChain.FromCertificate(certificates[0]);
			}
		}

		private class FixedChainHandler : ICertificateRequestHandler
		{
			private readonly TlsCertificateChain _chain;

			public FixedChainHandler(TlsCertificateChain chain)
			{
				_chain = chain;
			}

			public TlsCertificateChain Request(TlsCommon tls, IssuerName[] issuers)
			{
				// The issuer list is ignored, and the same chain is returned for every request.
				return _chain;
			}
		}
	}
}
