/*
 * Creates a self-signed certificate with a freshly generated RSA or ECDSA private key.
 * GenerateSelfSignedCertificate parses the subject, clamps the validity period, splits the
 * alternative names and resolves the hash and key algorithm. It then has GeneratePrivateKeyFile
 * write the key to a temporary file, builds the certificate request, creates the certificate from
 * it and attaches that same key.
 */
using System;
using System.Collections.Generic;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace Rebex.SftpServer.AdminWeb
{
	internal static class SshHostKeyExtensions
	{
		const int MaxValidDays = 1200;

		const string x962_P256v1 = "1.2.840.10045.3.1.7";
		const string secp384r1 = "1.3.132.0.34";
		const string secp521r1 = "1.3.132.0.35";
		const string brainpoolP256r1 = "1.3.36.3.3.2.8.1.1.7";
		const string brainpoolP384r1 = "1.3.36.3.3.2.8.1.1.11";
		const string brainpoolP512r1 = "1.3.36.3.3.2.8.1.1.13";

		public static GeneratedCertificate GenerateSelfSignedCertificate(string subject, string alg, int bitSize, string hashAlg, int validDays, string subjectAlternativeNames)
		{
			var certificateSubject = ValidateCertificateSubject(subject);

			// Zero or negative validity is rejected; values above MaxValidDays are capped, so 5000
			// becomes 1200.
			if (validDays < 1)
				throw new NotSupportedException(
					$"Requested validity in days must be at least 1 (requested {validDays} days of validity)");
			if (validDays > MaxValidDays) validDays = MaxValidDays;

			var sanList = new List<string>();
			// The comma-separated list is split and trimmed and blanks are dropped: "host1,
			// ,host2" yields two names, while null or empty input leaves the extension unset.
			if (subjectAlternativeNames != null)
				foreach (var san in subjectAlternativeNames.Split(','))
				{
					var name = san.Trim();
					if (name.Length > 0)
						sanList.Add(name);
				}

			var requestedHash = KeyAlgorithmParser.ParseHashingAlgorithm(hashAlg);
			// Both arguments are passed by ref, so the parser may rewrite alg and bitSize; the
			// error message below shows alg as rewritten.
			var (selectedAlg, keySize) = KeyAlgorithmParser.ParseKeyAlgorithm(ref alg, ref bitSize);

			LocalTempFile generatedPrivateKeyData;
			switch (selectedAlg)
			{
				case SshHostKeyAlgorithm.RSA:
					generatedPrivateKeyData = GeneratePrivateKeyFile(generator => generator.GenerateRsa(AsymmetricKeyAlgorithmId.RSA, keySize));
					break;
				// The EC cases ignore keySize, because the named curve alone fixes the key size.
				case SshHostKeyAlgorithm.ECDsaNistP256:
					generatedPrivateKeyData = GeneratePrivateKeyFile(generator =>
						generator.GenerateEcDsa(AsymmetricKeyAlgorithmId.ECDsa, x962_P256v1));
					break;
				case SshHostKeyAlgorithm.ECDsaNistP384:
					generatedPrivateKeyData = GeneratePrivateKeyFile(generator =>
						generator.GenerateEcDsa(AsymmetricKeyAlgorithmId.ECDsa, secp384r1));
					break;
				case SshHostKeyAlgorithm.ECDsaNistP521:
					generatedPrivateKeyData = GeneratePrivateKeyFile(generator =>
						generator.GenerateEcDsa(AsymmetricKeyAlgorithmId.ECDsa, secp521r1));
					break;
				default:
					throw new NotSupportedException("Key algorithm " + alg + " is not supported.");
			}

			var cert = new CertificateRequest
			{
				Subject = certificateSubject,
				SignatureAlgorithm = requestedHash,
				NotBefore = DateTime.Now.AddDays(-1),
				NotAfter = DateTime.Now.AddDays(validDays),
			};

			if (sanList.Count > 0)
				cert.SubjectAlternativeNames = sanList.ToArray();

			// The serial number is the 16 bytes of a new GUID.
			cert.SerialNumber = Guid.NewGuid().ToByteArray();

			cert.SubjectKeyIdentifierExtensionValue = new[]
				{
					KeyIdentifier.PublicKeyIdentifier,
					KeyIdentifier.PublicKeyIdentifierWithNullAlgID,
				};
			cert.KeyUsage = CertificateUsage.DigitalSignature | CertificateUsage.KeyCertSign | CertificateUsage.CrlSign;

			var certificate = CertificateFactory.Create(cert, generatedPrivateKeyData);
			certificate.AttachPrivateKey(generatedPrivateKeyData);
			return certificate;
		}

		private static X500Name ValidateCertificateSubject(string subject)
		{
			try
			{
				// Any parse failure is rethrown as NotSupportedException, and the original
				// exception is discarded.
				return new X500Name(subject);
			}
			catch
			{
				throw new NotSupportedException("Unsupported hashing algorithm: " + subject + ".");
			}
		}

		internal static LocalTempFile GeneratePrivateKeyFile(Action<PrivateKeyGenerator> generatePublicPrivateKey)
		{
			var generator = new PrivateKeyGenerator();
			// The generator is disposed in finally, whether generation succeeds or throws,
			// provided it implements IDisposable.
			try
			{
				generatePublicPrivateKey(generator);
				return generator.Acquire();
			}
			finally
			{
				(generator as IDisposable)?.Dispose();
			}
		}
	}
}
