/*
 * Implements the engine operations by delegating to binding and chain helpers, with logging around
 * each call. Bind merges the per-call options into three flags and passes them to rdzlg.hdkkk, but
 * only on Windows and only when oadlc.zsaro holds. BuildChain wraps the caller's extra
 * certificates in a temporary nlulb, or falls back to signer.wgfha(), and hands the result to
 * BuildChainFromStore. That method builds with the default chain engine and may retry with the
 * current-user engine. Validate unpacks the optional parameters and validates the chain with the
 * default engine.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using vvttx = Rebex.Security.Certificates.CertificateEngine;
using CertificateChain = Rebex.Security.Certificates.CertificateChain;
using ChainValidationParameters = Rebex.Security.Certificates.ChainValidationParameters;
using CertificateChainEngine = Rebex.Security.Certificates.CertificateChainEngine;
using ValidationOptions = Rebex.Internal.ValidationOptions;

namespace przdo
{
	/// <summary>
	/// The built-in certificate engine (CertificateEngine.Default and Alternative): two shared
	/// instances that differ only in the default first flag passed to rdzlg.hdkkk.
	/// </summary>
	internal sealed class uktdr : vvttx
	{
		private readonly bool defaultFlag;

		public static vvttx aqhwi()
		{
			return uktdr.withoutFlagInstance;
		}

		public static vvttx hzeks()
		{
			return uktdr.withFlagInstance;
		}

		private uktdr(bool flag)
		{
			this.defaultFlag = flag;
		}

		public override void Bind(vvfjp certificate, bbaen encoding, ihkoy options)
		{
			// Options can turn the instance default on but never off, because it is OR-ed. The
			// other two flags come from options alone and stay false without them.
			bool firstFlag = this.defaultFlag;
			bool secondFlag = false;
			bool thirdFlag = false;
			if (options != null)
			{
				firstFlag |= options.maqiv;
				secondFlag = options.rppyr;
				thirdFlag = options.egzob;
			}
			if (!oadlc.zsaro || !OperatingSystem.IsWindows())
			{
				throw new CryptographicException("Unsupported.");
			}
			rdzlg.hdkkk(certificate, encoding, firstFlag, secondFlag, thirdFlag);
		}

		public override CertificateChain BuildChain(vvfjp signer, IEnumerable<vvfjp> extraCertificates)
		{
			bool isMissing = signer == null;
			if (isMissing)
			{
				throw new ArgumentNullException("signerCert");
			}
			// Only a collection created here is disposed in finally. The one returned by
			// signer.wgfha() is left to its owner.
			nlulb certificates = ((extraCertificates != null) ? new nlulb(extraCertificates) : null);
			try
			{
				return this.BuildChainFromStore(signer, certificates ?? signer.wgfha());
			}
			finally
			{
				if (certificates != null)
				{
					certificates.Dispose();
				}
			}
		}

		internal override CertificateChain BuildChainFromStore(vvfjp signer, nlulb certificates)
		{
			bool isMissing = signer == null;
			if (isMissing)
			{
				throw new ArgumentNullException("signerCert");
			}
			// Logging brackets the build, so an exception thrown while building skips LogBuilt.
			this.LogBuilding(signer);
			CertificateChain result = CertificateChain.BuildFrom(signer, certificates, CertificateChain.GetDefaultEngine());
			// The alternative is built only when the first attempt found no root, and it replaces
			// the result only if it holds strictly more certificates.
			bool tryAlternative = xrpcj.cqzbk && result.RootCertificate == null;
			if (tryAlternative)
			{
				CertificateChain alternative = CertificateChain.BuildFrom(signer, certificates, CertificateChainEngine.CurrentUser);
				bool isBetter = alternative.Count > result.Count;
				if (isBetter)
				{
					result = alternative;
				}
			}
			this.LogBuilt(signer, result);
			return result;
		}

		public override zledm Validate(CertificateChain recipient, ChainValidationParameters decrypter)
		{
			bool isMissing = recipient == null;
			if (isMissing)
			{
				throw new ArgumentNullException("recipient");
			}
			// With no parameters, no validation options and no server name are used.
			ValidationOptions contentEncryptionAlgorithm;
			string publicKeyAlgorithmName;
			bool hasDecrypter = decrypter != null;
			if (hasDecrypter)
			{
				contentEncryptionAlgorithm = decrypter.Options;
				publicKeyAlgorithmName = decrypter.ServerName;
			}
			else
			{
				contentEncryptionAlgorithm = ValidationOptions.None;
				publicKeyAlgorithmName = null;
			}
			// LogValidated runs only if recipient.Validate returns without throwing.
			this.LogValidating(recipient);
			zledm result = recipient.Validate(publicKeyAlgorithmName, contentEncryptionAlgorithm, CertificateChain.GetDefaultEngine());
			this.LogValidated(recipient, result);
			return result;
		}

		/// <summary>
		/// aqhwi returns this instance, whose default flag is false. hzeks returns the instance
		/// below, whose default flag is true.
		/// </summary>
		private static readonly vvttx withoutFlagInstance = new uktdr(false);

		private static readonly vvttx withFlagInstance = new uktdr(true);
	}
}
