/*
 * Builds and checks certificate chains on Android by handing them to the platform's default X509
 * trust manager. BuildChain pools the caller's extra certificates with the trust manager's
 * accepted issuers, then walks issuer links upward from the given certificate. Validate rejects
 * unknown, MD2 or MD5 signature hashes first. It then converts the chain to Java certificates,
 * lets the trust manager check them, and turns any thrown exception into ValidationStatus flags.
 * Both methods fetch a fresh trust manager through GetX509TrustManagerNativeAndroid, and the
 * subject name is checked last in every Validate path after the null-leaf test.
 */
using System;
using System.Linq;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

using Java.Security.Cert;
using Javax.Net.Ssl;
using Java.Security;

using Android.Runtime;
using System.IO;
using System.Collections.Generic;

namespace Rebex.Security.Certificates
{
	/// <summary>
	/// Provides native validation.
	/// </summary>
	public class NativeCertificateEngine : CertificateEngine
	{
		/// <inheritdoc />
		public override CertificateChain BuildChain(Certificate certificate, IEnumerable<Certificate> extraStore)
		{
			// Search pool for each issuer lookup: extra-store certificates first, then every
			// issuer the platform trust manager accepts.
			var extraStoreCert = new X509Certificate2Collection();
			if (extraStore is object)
			{
				foreach (var cert4Pal in extraStore)
				{
					var x509d = new X509Certificate2(cert4Pal.GetRawCertData());
					extraStoreCert.Add(x509d);
				}
			}
			
			// Uses the factory's default algorithm, while Validate asks for "X509" explicitly.
			var x509Tm = GetX509TrustManagerNativeAndroid(TrustManagerFactory.DefaultAlgorithm);
			var acceptedIssuers = x509Tm.GetAcceptedIssuers();
			foreach (var v in acceptedIssuers)
			{
				extraStoreCert.Add((X509Certificate2)new Certificate(v.GetEncoded()));
			}
			var chain = new CertificateChain();
			// Certificates seen so far, keyed by Base64 of their raw DER bytes, so a loop such as
			// two certificates naming each other as issuer ends the walk.
			var visited = new HashSet<string>();
			visited.Add(Convert.ToBase64String(certificate.GetRawCertData()));

			chain.Add(certificate);
			// Each pass looks for the issuer of the last certificate added; the loop stops when no
			// issuer is found, a self-issued certificate is reached, or a certificate repeats.
			for (Certificate issuer = certificate; issuer != null;)
			{
				X509Certificate2Collection issuerCerts = null;
				// The authority key identifier is tried first; bytes 0A 1B give "0A-1B" from
				// BitConverter, then "0A1B", the hex form the subject key identifier search takes.
				var aki = issuer.GetAuthorityKeyIdentifier();
				if (aki != null && aki.Length > 0)
				{
					var akistr = BitConverter.ToString(aki).Replace("-", "");

					issuerCerts = extraStoreCert.Find(X509FindType.FindBySubjectKeyIdentifier, akistr, false);
				}

				// Falls back to matching the issuer's distinguished name when there is no key
				// identifier or nothing matched it.
				if (issuerCerts == null || issuerCerts.Count == 0)
				{
					issuerCerts = extraStoreCert.Find(X509FindType.FindBySubjectDistinguishedName, issuer.GetIssuerName(), false);
				}

				if (issuerCerts.Count == 0)
				{
					break;
				}

				// Only the first match is used; other candidates with the same key identifier or
				// name are never tried.
				issuer = (Certificate)issuerCerts[0];
				if (!visited.Add(Convert.ToBase64String(issuer.GetRawCertData())))
				{
					break;
				}
				chain.Add(issuer);
				// A self-issued certificate ends the chain.
				if (IsRootCertificate(issuer))
				{
					break;
				}
			}

			return chain;
		}

		/// <inheritdoc />
		public override ValidationResult Validate(CertificateChain chain, CertificateValidationParameters parameters)
		{
			var commonName = parameters.ServerName;
			// A non-empty server name selects CheckServerTrusted; otherwise the chain is checked
			// as a client chain.
			bool serverAuth = !string.IsNullOrEmpty(commonName);

			Certificate cert = chain.LeafCertificate;
			if (cert == null)
			{
				return new ValidationResult(ValidationStatus.InvalidCertificate);
			}

			// A weak or unknown hash returns before any native check, but the subject name is
			// still checked so both problems are reported.
			ValidationResult result = CheckWeakSignatureAlgorithm(cert);
			if (!result.Valid)
			{
				result.ValidateCommonName(cert, commonName, parameters.Options);
				return result;
			}


			var trustAlg = "X509";

			var trustManager = GetX509TrustManagerNativeAndroid(trustAlg);

			var certificates = new System.Collections.Generic.List<Java.Security.Cert.X509Certificate>();

			try
			{
				CertificateFactory factory = Java.Security.Cert.CertificateFactory.GetInstance(trustAlg);
				certificates.Add(ToJavaCertificate(cert, factory));
				// The leaf is added first, so the loop starts at index 1 and never reads chain[0].
				for (int i = 1; i < chain.Count; i++)
				{
					certificates.Add(ToJavaCertificate(chain[i], factory));
				}
			}
			catch (Exception e)
			{
				throw new CryptographicException("Unable to create native certificate chain.", e);
			}

			bool checkPassed = false;
			ValidationStatus trustManagerStatus = ValidationStatus.None;

			try
			{
				try
				{
					if (serverAuth)
						trustManager.CheckServerTrusted(certificates.ToArray(), trustAlg);
					else
						trustManager.CheckClientTrusted(certificates.ToArray(), trustAlg);

					checkPassed = true;
				}
				catch (Java.Security.Cert.CertificateException e)
				{
					// Walks the exception's cause chain, at most 16 levels, ORing a flag for each
					// recognised level; an expired certificate wrapped in a CertificateException
					// yields InvalidTime.
					Java.Lang.Throwable throwableItem = e;
					int max_ex = 16;
					for (int i = 0; throwableItem != null; i++)
					{
						if (i >= max_ex)
						{
							// exception nest is too deep... it should not happen
							trustManagerStatus |= ValidationStatus.UnknownError;
							break;
						}

						if (throwableItem is CertPathValidatorException cpve)
						{
							// Only index -1 is mapped; a path exception naming a specific
							// certificate adds no flag.
							if (cpve.Index == -1)
							{
								// this is thrown when some of certificates in the chain is invalid
								// and we need specify whether the certificate is revoked or just untrusted
								bool isRootCert = false;
								var path = cpve.CertPath;
								if (path is object)
								{
									var certs = path.Certificates;
									if (certs.Count > 0)
									{
										// The last certificate of the failed path decides:
										// self-issued means UnknownCA, anything else
										// InvalidCertificate.
										var tmpCert = certs[certs.Count - 1];

										var lastCert = new Certificate(tmpCert.GetEncoded());
										isRootCert = IsRootCertificate(lastCert);
									}
								}

								if (isRootCert)
								{
									// the certificate is self-signed -> untrusted
									trustManagerStatus |= ValidationStatus.UnknownCA;
								}
								else
								{
									// the issuer certificate was not found or other problem with
									// certificate path was found
									trustManagerStatus |= ValidationStatus.InvalidCertificate;
								}
							}
						}
						else if (throwableItem is CertificateExpiredException)
						{
							trustManagerStatus |= ValidationStatus.InvalidTime;
						}

						throwableItem = throwableItem.Cause;
					}
				}
			}
			catch (Exception e)
			{
				throw new CryptographicException("Unable to validate certificate using the native X509 trust manager.", e);
			}

			// A failed check whose causes matched nothing becomes Unknown, so a failure never
			// comes back with status None.
			if (!checkPassed && trustManagerStatus == ValidationStatus.None)
			{
				trustManagerStatus |= ValidationStatus.Unknown;
			}

			var finalResult = new ValidationResult(trustManagerStatus);

			// Verify the <see cref="Certificate.SubjectName">Subject Name</see>, if required
			finalResult.ValidateCommonName(cert, commonName, parameters.Options);

			return finalResult;
		}

		/// <summary>
		/// Weak signature detection.
		/// </summary>
		private static ValidationResult CheckWeakSignatureAlgorithm(Certificate cert)
		{
			SignatureHashAlgorithm sigAlg = cert.GetSignatureHashAlgorithm();
			switch (sigAlg)
			{
				case SignatureHashAlgorithm.Unknown:
					return new ValidationResult(ValidationStatus.UnknownAlgorithm);
				case SignatureHashAlgorithm.MD2:
				case SignatureHashAlgorithm.MD5:
					{
						// broken protocol
						return new ValidationResult(ValidationStatus.WeakAlgorithm);
					}
			}
			return new ValidationResult(ValidationStatus.Valid);
		}

		private static Javax.Net.Ssl.IX509TrustManager GetX509TrustManagerNativeAndroid(string trustAlg)
		{
			Javax.Net.Ssl.IX509TrustManager x509TrustManager = null;
			try
			{
				var factory = TrustManagerFactory.GetInstance(trustAlg);
				var ks = KeyStore.GetInstance(KeyStore.DefaultType);
				// Initialising with a null KeyStore makes the factory use the platform's default
				// trust store; the ks instance is not used.
				factory.Init((KeyStore)null);
				var result = factory.GetTrustManagers();
				// Takes the first returned trust manager that the JNI instance check shows to be
				// an X509TrustManager; finding none throws.
				var x509Class = JNIEnv.FindClass(typeof(Javax.Net.Ssl.IX509TrustManager));
				foreach (var trustManager in result)
				{
					if (JNIEnv.IsInstanceOf(trustManager.Handle, x509Class))
					{
						x509TrustManager = trustManager.JavaCast<Javax.Net.Ssl.IX509TrustManager>();
						break;
					}
				}
			}
			catch (Exception e)
			{
				throw new CryptographicException("Unable to access native X509 trust manager.", e);
			}
			if (x509TrustManager == null)
				throw new CryptographicException("Native X509 trust manager is not available.");
			return x509TrustManager;
		}

		internal Java.Security.Cert.X509Certificate ToJavaCertificate(Certificate certificate, Java.Security.Cert.CertificateFactory certFactory)
		{
			var bytes = certificate.GetRawCertData();
			using (var inStream = new MemoryStream(bytes))
			{
				// The DER bytes are parsed by the Java factory and cast to the Java
				// X509Certificate type.
				return certFactory.GenerateCertificate(inStream).JavaCast<Java.Security.Cert.X509Certificate>();
			}
		}

		/// <summary>
		/// Determines whether the certificate is a root one.
		/// </summary>
		private static bool IsRootCertificate(Certificate certificate)
		{
			// Issuer and subject are compared with Equals only; the signature is not verified.
			return ((object)certificate.GetIssuer()).Equals(certificate.GetSubject());
		}
	}
}
