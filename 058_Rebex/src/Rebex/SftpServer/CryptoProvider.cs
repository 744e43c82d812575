/*
 * Builds a new keyring item that holds a freshly generated key pair and a certificate for it.
 * CreateNewKeyringItem first validates the subject and the validity period, then splits the
 * alternative names and resolves the hash and host key algorithms. It generates the key pair
 * through ComputeBuilderWith and fills in the certificate options. Any failure is logged through
 * ExceptionLog and then thrown.
 */
using System;
using System.Collections.Generic;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace Rebex.SftpServer
{
	public static class CryptoProvider
	{
		// https://www.alvestrand.no/objectid/1.2.840.10045.3.1.7.html
		private const string NIST_P256_CURVE_OID = "1.2.840.10045.3.1.7";

		// https://oidref.com/1.3.132.0.34
		private const string NIST_P384_CURVE_OID = "1.3.132.0.34";

		// https://oidref.com/1.3.132.0.35
		private const string NIST_P521_CURVE_OID = "1.3.132.0.35";

		// https://oidref.com/1.3.36.3.3.2.8.1.1.7
		private const string BRAINPOOL_P256R1_CURVE_OID = "1.3.36.3.3.2.8.1.1.7";

		// https://oidref.com/1.3.36.3.3.2.8.1.1.11
		private const string BRAINPOOL_P384R1_CURVE_OID = "1.3.36.3.3.2.8.1.1.11";

		// https://oidref.com/1.3.36.3.3.2.8.1.1.13
		private const string BRAINPOOL_P512R1_CURVE_OID = "1.3.36.3.3.2.8.1.1.13";

		/// <summary>
		/// Upper bound on validity, 1200 months being 100 years; longer requests are shortened to
		/// this, not rejected.
		/// </summary>
		private const int MAX_VALIDITY_MONTHS = 1200;

		public static YamlKeyringItem CreateNewKeyringItem(string issuerName, string keyType, int keyBitSizeOrCurveId, string algName, int monthsValid, string? sans)
		{
			var pubCa = ParseSubjectWithErrorLogging(issuerName);

			// Zero or negative months is a fatal error, while anything above the maximum is
			// quietly clamped, so a request for 5000 months yields 1200.
			if (monthsValid < 1)
				throw ExceptionLog.LogFatal(new NotSupportedException($"Cannot create certificate for {monthsValid} months of validity."));
			else if (monthsValid > MAX_VALIDITY_MONTHS)
				monthsValid = MAX_VALIDITY_MONTHS;

			var subjectAlternativeNames = new List<string>();

			// Names are comma-separated and trimmed, and empty entries are dropped, so "a.example,
			// ,b.example" yields two names; a null argument means none.
			if (sans != null)
			{
				foreach (var item in sans.Split(','))
				{
					var i = item.Trim();
					if (i.Length > 0)
						subjectAlternativeNames.Add(i);
				}
			}

			var algId = AlgorithmResolver.ResolveHashingAlgorithmId(algName);
			// The second argument is a bit size for RSA and a curve identifier for ECDSA, which is
			// why one int serves both.
			var (algo, keySize) = AlgorithmResolver.ResolveHostKeyAlgorithm(in keyType, in keyBitSizeOrCurveId);

			GeneratedKeyPair keyPair;

			// RSA and the three NIST ECDSA curves are the only supported algorithms; every other
			// resolved algorithm throws.
			switch (algo)
			{
				case SshHostKeyAlgorithm.RSA:
					keyPair = ComputeBuilderWith(builder => builder.GenerateKeyPair(AsymmetricKeyAlgorithmId.RSA, keySize));
					break;

				case SshHostKeyAlgorithm.ECDsaNistP256:
					keyPair = ComputeBuilderWith(builder => builder.GenerateKeyPair(AsymmetricKeyAlgorithmId.ECDsa, NIST_P256_CURVE_OID));
					break;

				case SshHostKeyAlgorithm.ECDsaNistP384:
					keyPair = ComputeBuilderWith(builder => builder.GenerateKeyPair(AsymmetricKeyAlgorithmId.ECDsa, NIST_P384_CURVE_OID));
					break;

				case SshHostKeyAlgorithm.ECDsaNistP521:
					keyPair = ComputeBuilderWith(builder => builder.GenerateKeyPair(AsymmetricKeyAlgorithmId.ECDsa, NIST_P521_CURVE_OID));
					break;

				default:
					throw ExceptionLog.LogError(new NotSupportedException("Cannot create certificate with " + keyType + "."));
			}

			// Validity starts one day before the current local time and ends the requested number
			// of months after it.
			var options = new KeyringItemOptions()
				              {
					              Subject          = pubCa,
					              HashingAlgorithm = algId,
					              CreatedOn        = DateTime.Now.AddDays(-1.0), // just be sure ..
					              ExpiresOn        = DateTime.Now.AddMonths(monthsValid)
				              };

			// The alternative-names extension is set only when at least one non-empty name
			// remains.
			if (subjectAlternativeNames.Count > 0)
				options.SetSubjectAlternativeNames(subjectAlternativeNames.ToArray());

			// The serial number is the 16 bytes of a new random GUID.
			options.SetSerialNumber(Guid.NewGuid().ToByteArray());
			options.SetSignatureAlgorithms(new[] { Constants.FILE_NAME });
			options.KeyUsage = KeyUsages.DigitalSignature | KeyUsages.KeyEncipherment | KeyUsages.DataEncipherment;

			// The key pair is used to build the item and is then attached to it as well.
			var keyring = KeyringHelper.CreateYamlKeyringItem(options, keyPair);
			keyring.AttachKeyPair(keyPair);

			return keyring;
		}

		private static SubjectName ParseSubjectWithErrorLogging(string subject)
		{
			try
			{
				return new SubjectName(subject);
			}
			catch
			{
				throw ExceptionLog.LogFatal(new NotSupportedException($"Cannot parse '{subject}' as a valid subject (UC, E, O, OU, CN) tuple."));
			}
		}

		/// <summary>
		/// The action must configure key generation on the builder before Build is called; the
		/// builder is disposed as soon as Build returns.
		/// </summary>
		internal static GeneratedKeyPair ComputeBuilderWith(Action<KeyPairBuilder> action)
		{
			using (var builder = new KeyPairBuilder())
			{
				action(builder);

				return builder.Build();
			}
		}
	}
}
