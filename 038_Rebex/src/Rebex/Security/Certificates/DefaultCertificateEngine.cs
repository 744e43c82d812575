/*
 * Provides two shared engine instances, one for the current user and one for the local machine,
 * which differ only in the key store Bind uses by default. Bind saves a certificate's private key
 * through CryptoApi when it is available, otherwise through the Mono path, and throws on any other
 * platform. BuildChain builds a chain with the default chain engine. Validate checks a chain
 * against an optional server name and options. Both wrap their work in start and finish log calls.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Asymmetric;
using Rebex.Security.Cryptography.Pkcs;

namespace Rebex.Security.Certificates
{
	internal sealed class DefaultCertificateEngine : CertificateEngine
	{
		private static readonly CertificateEngine _currentUser = new DefaultCertificateEngine(false);
		private static readonly CertificateEngine _localMachine = new DefaultCertificateEngine(true);

		private readonly bool _useLocalMachine;

		public static CertificateEngine GetCurrentUserEngine()
		{
			return _currentUser;
		}

		public static CertificateEngine GetLocalMachineEngine()
		{
			return _localMachine;
		}

		private DefaultCertificateEngine(bool useLocalMachine)
		{
			_useLocalMachine = useLocalMachine;
		}

		public override void Bind(Certificate certificate, PrivateKeyInfo privateKey, CertificateKeyParameters parameters)
		{
			bool useLocalMachine = _useLocalMachine;
			bool preferLegacyKeyStore = false;
			bool alsoAddRsaToLegacyStore = false;

			if (parameters != null)
			{
				// The |= lets parameters switch the current-user instance to the local machine
				// store, but never moves the machine instance back to the current user.
				useLocalMachine |= parameters.ForceLocalMachineStore;
				preferLegacyKeyStore = parameters.PreferLegacyKeyStore;
				alsoAddRsaToLegacyStore = parameters.AlsoAddRsaToLegacyStore;
			}

			// CryptoApi is checked before Mono, so when both conditions hold only the CryptoApi
			// path saves the key.
			if (CryptoApi.IsAvailable)
			{
				CertificateKeyHelper.SavePrivateKeyToStore(certificate, privateKey, useLocalMachine, preferLegacyKeyStore, alsoAddRsaToLegacyStore);
				return;
			}

			if (Common.IsMono)
			{
				DotNetAsymmetricAlgorithm.Save(privateKey, certificate.GetMonoKeyName(), useLocalMachine);
				return;
			}

			throw new CryptographicException("Permanent bind is not supported on this platform.");
		}

		public override CertificateChain BuildChain(Certificate certificate, System.Collections.Generic.IEnumerable<Certificate> extraStore)
		{
			if (certificate == null)
				throw new ArgumentNullException("certificate");

			// A temporary store is created only for extra certificates and is disposed in finally.
			// With a null extraStore, the certificate's own store is used and is not disposed
			// here.
			var store = extraStore != null ? new CertificateStore(extraStore) : null;
			try
			{
				return BuildChain(certificate, store ?? certificate.GetStore());
			}
			finally
			{
				if (store != null)
					store.Dispose();
			}
		}

		internal override CertificateChain BuildChain(Certificate certificate, CertificateStore store)
		{
			if (certificate == null)
				throw new ArgumentNullException("certificate");

			LogBuildChainStarted(certificate);

			var currentUserChain = CertificateChain.BuildFrom(certificate, store, CertificateChain.GetDefaultEngine());

			// On Xamarin, when no root was reached, a second chain built with
			// CertificateChainEngine.CurrentUser replaces the first only if it holds strictly more
			// certificates.
			if (Common.IsXamarin && currentUserChain.RootCertificate == null)
			{
				var localMachineChain = CertificateChain.BuildFrom(certificate, store, CertificateChainEngine.CurrentUser);
				if (localMachineChain.Count > currentUserChain.Count)
				{
					currentUserChain = localMachineChain;
				}
			}

			LogBuildChainFinished(certificate, currentUserChain);

			return currentUserChain;
		}

		public override ValidationResult Validate(CertificateChain chain, CertificateValidationParameters parameters)
		{
			if (chain == null)
				throw new ArgumentNullException("chain");

			ValidationOptions options;
			string serverName;
			// Null parameters mean no validation options and no server name.
			if (parameters != null)
			{
				options = parameters.Options;
				serverName = parameters.ServerName;
			}
			else
			{
				options = ValidationOptions.None;
				serverName = null;
			}

			LogValidateStarted(chain);

			var result = chain.Validate(serverName, options, CertificateChain.GetDefaultEngine());

			LogValidateFinished(chain, result);

			return result;
		}
	}
}
