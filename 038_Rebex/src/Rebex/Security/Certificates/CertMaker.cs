/*
 * Builds signed certificates and certificate revocation lists from settings objects. Each public
 * Issue overload checks its arguments and works out a CertificateSigner, an issuer name and an
 * optional issuer key identifier, taking them either from an issuer certificate or, for
 * self-signed output, from a private key blob. All of them then call the shared DoIssue, which
 * copies the values from CertificateInfo. It adds derived extensions through AddExtension and
 * writes the to-be-signed data and the signature into one ASN.1 sequence. IssueCrl validates the
 * update window and hands signing to CertificateRevocationList; all members are static and share
 * no state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;

using Rebex.Security;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace Rebex.Security.Certificates
{
	/// <summary>
	/// Makes certificates.
	/// </summary>
	/// <remarks>
	/// <para><strong>CertMaker</strong> helps to create certificates.
	/// </para>
	/// </remarks>
	public class CertMaker
	{
		/// <summary>
		/// Checks the null arguments first, so the final pubKeyInfo.Algorithm read cannot fail on a
		/// null key.
		/// </summary>
		private static void CheckArguments(Certificate issuerCert, CertificateInfo info, PublicKeyInfo pubKeyInfo)
		{
			if (issuerCert == null)
				throw new ArgumentNullException(nameof(issuerCert));
			if (pubKeyInfo == null)
				throw new ArgumentNullException(nameof(pubKeyInfo));
			if (info == null)
				throw new ArgumentNullException(nameof(info));
			if (pubKeyInfo.Algorithm == null)
				throw new InvalidOperationException(ExceptionResources.PublicKeyAlgorithmNotSpecified);
		}

		/// <summary>
		/// Issues a new certificate.
		/// </summary>
		public static Certificate Issue(Certificate issuerCert, CertificateInfo info, PublicKeyInfo pubKeyInfo)
		{
			CheckArguments(issuerCert, info, pubKeyInfo);

			// Null when info.SignatureHashAlgorithm was left at its default; an unmapped hash
			// throws InvalidOperationException inside GetSignatureHashAlgorithm before any signing
			// starts.
			SignatureHashAlgorithm? signAlg = info.GetSignatureHashAlgorithm();
			return DoIssue(issuerCert, info, pubKeyInfo, signAlg);
		}

		private static Certificate DoIssue(Certificate issuerCert, CertificateInfo info, PublicKeyInfo pubKeyInfo, SignatureHashAlgorithm? signAlg)
		{
			CertificateSigner signer = new CertificateSigner(issuerCert, signAlg);

			// The new certificate's issuer name is the issuer certificate's subject name.
			RelativeDistinguishedNameCollection issuerName = issuerCert.GetSubjectName();
			byte[] encoded = issuerCert.GetSubjectKeyIdentifier();
			// An empty identifier is turned into null, because DoIssue only tests for null and
			// would otherwise write an AuthorityKeyIdentifier extension with no key id.
			if (encoded != null && encoded.Length == 0)
				encoded = null;

			return DoIssue(signer, pubKeyInfo, issuerName, info, encoded);
		}

		/// <summary>
		/// Issues a new self-signed certificate.
		/// </summary>
		public static Certificate Issue(CertificateInfo info, PrivateKeyInfo privateKey)
		{
			if (info == null)
				throw new ArgumentNullException(nameof(info));
			if (privateKey == null)
				throw new ArgumentNullException(nameof(privateKey));

			SignatureHashAlgorithm? signAlg = info.GetSignatureHashAlgorithm();
			// The blob is disposed only after DoIssue returns, so the certificate is fully built
			// and signed while the key is still loaded.
			using (PrivateKeyBlob privateKeyBlob = new PrivateKeyBlob())
			{
				privateKeyBlob.Load(privateKey);
				return DoIssue(privateKeyBlob, info, signAlg);
			}
		}

		private static Certificate DoIssue(PrivateKeyBlob privateKeyBlob, CertificateInfo info, SignatureHashAlgorithm? signAlg)
		{
			CertificateSigner signer = new CertificateSigner(privateKeyBlob, signAlg);
			PublicKeyInfo pubKeyInfo = privateKeyBlob.GetPublicKeyInfo();
			// For a self-signed certificate, the issuer equals the subject. A null info.Subject is
			// therefore rejected as ArgumentNullException for issuerName rather than by the later
			// subject check.
			RelativeDistinguishedNameCollection issuerName = info.Subject;
			return DoIssue(signer, pubKeyInfo, issuerName, info, null);
		}

		/// <summary>
		/// Issues a new certificate.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("This overload of Issue method has been deprecated. Please use Issue(Certificate, CertificateInfo, PublicKeyInfo) overload instead.", false)]
		public static Certificate Issue(Certificate issuerCert, SignatureHashAlgorithm signAlg, PublicKeyInfo pubKeyInfo, CertificateInfo info)
		{
			CheckArguments(issuerCert, info, pubKeyInfo);

			// The explicit signAlg is used as is, and info.SignatureHashAlgorithm is ignored on
			// this path.
			return DoIssue(issuerCert, info, pubKeyInfo, signAlg);
		}

		/// <summary>
		/// Issues a new certificate.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("This overload of Issue method has been deprecated. Please use Issue(CertificateInfo, PrivateKeyInfo) overload instead.", false)]
		public static Certificate Issue(KeyAlgorithm pubKeyAlg, int bits, SignatureHashAlgorithm signAlg, CertificateInfo info, out PrivateKeyInfo privateKeyInfo)
		{
			if (info == null)
				throw new ArgumentNullException(nameof(info));

			using (PrivateKeyBlob privateKeyBlob = new PrivateKeyBlob())
			{
				switch (pubKeyAlg)
				{
					case KeyAlgorithm.RSA:
						privateKeyBlob.GenerateKeyPair(AsymmetricKeyAlgorithmId.RSA, bits);
						break;

					case KeyAlgorithm.DSA:
						privateKeyBlob.GenerateKeyPair(AsymmetricKeyAlgorithmId.DSA, bits);
						break;

					case KeyAlgorithm.ECDsa:
						string curveName;
						// The EC curve is picked from the hash: SHA224 and SHA256 give secp256r1,
						// SHA384 gives secp384r1, and SHA512 gives secp521r1. Any other hash
						// throws before a key is generated.
						switch (signAlg)
						{
							case SignatureHashAlgorithm.SHA224:
								curveName = ECCurveOid.SECP256R1;
								break;

							case SignatureHashAlgorithm.SHA256:
								curveName = ECCurveOid.SECP256R1;
								break;

							case SignatureHashAlgorithm.SHA384:
								curveName = ECCurveOid.SECP384R1;
								break;

							case SignatureHashAlgorithm.SHA512:
								curveName = ECCurveOid.SECP521R1;
								break;

							default:
								throw new InvalidOperationException(ExceptionResources.UnsupportedECCSignatureAlgorithm);
						}

						privateKeyBlob.GenerateKeyPair(AsymmetricKeyAlgorithmId.ECDsa, curveName, bits);
						break;

					case KeyAlgorithm.ED25519:
						// Ed25519 keys are only accepted together with SHA512.
						if (signAlg != SignatureHashAlgorithm.SHA512)
							throw new InvalidOperationException(ExceptionResources.UnsupportedECCSignatureAlgorithm);
						privateKeyBlob.GenerateKeyPair(AsymmetricKeyAlgorithmId.EdDsa, ECCurveOid.ED25519, bits);
						break;

					default:
						throw ArgumentErrors.UnsupportedValue(nameof(pubKeyAlg), pubKeyAlg, ExceptionResources.UnsupportedKeyAlgorithm);
				}

				// The caller receives the generated key info before the certificate is issued from
				// the same blob.
				privateKeyInfo = privateKeyBlob.CloseAndGetInfo();
				return DoIssue(privateKeyBlob, info, signAlg);
			}
		}

		private static Certificate DoIssue(CertificateSigner issuer, PublicKeyInfo pubKeyInfo, RelativeDistinguishedNameCollection issuerName, CertificateInfo info, byte[] issuerKeyId)
		{
			if (issuer == null)
				throw new ArgumentNullException(nameof(issuer));
			if (pubKeyInfo == null)
				throw new ArgumentNullException(nameof(pubKeyInfo));
			if (issuerName == null)
				throw new ArgumentNullException(nameof(issuerName));
			if (info == null)
				throw new ArgumentNullException(nameof(info));

			// The SHA-1 hash of the encoded public key info becomes the subject key identifier
			// added further down.
			byte[] encodedSubjectPublicKeyInfo = HashUtility.ComputeHash(HashingAlgorithmId.SHA1, pubKeyInfo.GetX509PublicKeyInfoEncoded());

			byte[] encodedSerialNumber = info.GetSerialNumber();
			RelativeDistinguishedNameCollection subject = info.Subject;
			CertificateType certificateType = info.CertificateType;
			string[] certificatePolicies = info.GetCertificatePolicies();
			DateTime notBefore = info.NotBefore;
			DateTime notAfter = info.NotAfter;
			// Working on a copy means replacements made by AddExtension leave info.Extensions
			// unchanged.
			CertificateExtensionCollection extensions = new CertificateExtensionCollection();
			foreach (CertificateExtension extension in info.Extensions)
			{
				extensions.Add(extension);
			}
			string alias = info.Alias;
			string[] subjectAlternativeNames = info.GetSubjectAlternativeNames();
			KeyValuePair<ObjectIdentifier, byte[]>[] customExtensions = info.GetCustomExtensions();

			// The CRL distribution points and authority information access are encoded only when
			// their collections are non-empty; null here means the extension is skipped.
			byte[] encodedCrlDistributionPoints = info.CrlDistributionPoints.Count > 0 ? Asn1Writer.Encode(info.CrlDistributionPoints) : null;
			byte[] encodedAIA = info.AuthorityInformationAccess.Count > 0 ? Asn1Writer.Encode(info.AuthorityInformationAccess) : null;

			if (encodedSerialNumber == null)
				throw new System.Security.Cryptography.CryptographicException(ExceptionResources.CertificateDoesNotContainSerialNumber);

			if (subject == null)
				throw new System.Security.Cryptography.CryptographicException(ExceptionResources.SubjectNamedNotSpecified);

			// Equal times are rejected as well, so the validity period must be at least one tick
			// long.
			if (notAfter <= notBefore)
				throw new CertificateException(ExceptionResources.InvalidValidityTimeInterval);

			// The certificate type gives the key usage extension; like the later extensions, it
			// goes through AddExtension.
			AddExtension(extensions, CertificateExtension.ReadExtension(certificateType));

			// Any type that includes the CertificateSigning flag gets a critical basic constraints
			// extension. Its path length comes from info.PathLength, which stays null when not
			// set.
			if ((certificateType & CertificateType.CertificateSigning) != 0)
			{
				BasicConstraintsExtension ext = new BasicConstraintsExtension(true, info.PathLength);
				AddExtension(extensions, new CertificateExtension(ObjectIdentifier.BasicConstraintsId, true, Asn1Writer.Encode(ext)));
			}

			// This is always added, so it replaces any subject key identifier that the caller
			// supplied in info.Extensions.
			AddExtension(extensions, new CertificateExtension(ObjectIdentifier.SubjectKeyIdentifierId, false, new KeyIdentifier(encodedSubjectPublicKeyInfo).Encode()));

			if (certificatePolicies != null && certificatePolicies.Length > 0)
			{
				// The extension is non-critical unless some policy string is empty.
				bool critical = false;
				CertificatePolicies policies = new CertificatePolicies();
				foreach (string certificatePolicy in certificatePolicies)
				{
					// An empty policy string marks the whole policies extension as critical, and
					// it is not added as a policy entry.
					if (certificatePolicy == string.Empty)
						critical = true;
					else
						policies.Add(new PolicyInformation(certificatePolicy));
				}

				AddExtension(extensions, new CertificateExtension(ObjectIdentifier.CertificatePoliciesId, critical, Asn1Writer.Encode(policies)));
			}

			GeneralNames generalNames = new GeneralNames();

			if (customExtensions != null)
			{
				// Custom pairs are added as OID-tagged values inside the subject alternative name
				// list, not as separate certificate extensions.
				foreach (KeyValuePair<ObjectIdentifier, byte[]> entry in customExtensions)
				{
					generalNames.AddNameValue(entry.Key, new Asn1UnknownValue(entry.Value));
				}
			}

			if (alias != null)
				generalNames.AddName(alias, GeneralNameKind.Rfc822Name);

			if (subjectAlternativeNames != null)
			{
				foreach (string subjectAlternativeName in subjectAlternativeNames)
				{
					IPAddress dummy;
					if (!IPAddress.TryParse(subjectAlternativeName, out dummy))
						dummy = null;

					if (dummy != null)
					{
						generalNames.AddIPAddress(dummy);
					}
					else
					{
						generalNames.AddName(subjectAlternativeName, GeneralNameKind.DnsName);
					}
				}
			}

			// The subject alternative name extension is written only if custom values, the alias
			// or the names produced at least one entry.
			if (generalNames.Count > 0)
				AddExtension(extensions, new CertificateExtension(ObjectIdentifier.SubjectAlternativeNameId, false, Asn1Writer.Encode(generalNames)));

			if (issuerKeyId != null)
				AddExtension(extensions, new CertificateExtension(ObjectIdentifier.AuthorityKeyIdentifierId, false, Asn1Writer.Encode(new AuthorityKeyIdentifier(issuerKeyId))));

			if (encodedCrlDistributionPoints != null)
				AddExtension(extensions, new CertificateExtension(ObjectIdentifier.CrlDistPointsId, false, encodedCrlDistributionPoints));

			if (encodedAIA != null)
				AddExtension(extensions, new CertificateExtension(ObjectIdentifier.AuthorityInformationAccess, false, encodedAIA));

			// The extension order is the caller's extensions first, then each derived extension
			// appended. A derived extension whose OID is already present takes over that slot
			// instead.
			TbsCertificate tbsCertificateAsn = new TbsCertificate(issuer, issuerName, encodedSerialNumber, subject, pubKeyInfo, extensions, notBefore, notAfter);

			using (MemoryStream stream = new MemoryStream())
			{
				Asn1Writer writer = new Asn1Writer(stream);
				// The outer sequence holds the to-be-signed certificate followed by the signature,
				// and the resulting bytes are parsed into the returned Certificate.
				writer.BeginSequence();
				writer.Write(tbsCertificateAsn);
				writer.WriteSignature();
				writer.EndSequence();

				Certificate ret = new Certificate(stream.ToArray());
				return ret;
			}
		}

		/// <summary>
		/// Replaces the first extension whose OID matches, keeping its position, or appends when
		/// there is no match. For example, a caller key usage extension at index 0 is overwritten
		/// in place by the one derived from the certificate type.
		/// </summary>
		private static void AddExtension(CertificateExtensionCollection extensions, CertificateExtension extension)
		{
			for (int i = 0; i < extensions.Count; i++)
			{
				if (extensions[i].OidValue == extension.OidValue)
				{
					extensions[i] = extension;
					return;
				}
			}

			extensions.Add(extension);
		}

		/// <summary>
		/// Issues the new CRL.
		/// </summary>
		public static CertificateRevocationList IssueCrl(Certificate issuerCert, SignatureHashAlgorithm signAlg, CrlInfo info, IEnumerable certificatesToRevoke)
		{
			if (issuerCert == null)
				throw new ArgumentNullException(nameof(issuerCert));
			if (info == null)
				throw new ArgumentNullException(nameof(info));
			if (certificatesToRevoke == null)
				throw new ArgumentNullException(nameof(certificatesToRevoke));

			// Unlike Issue, the hash always comes from the signAlg argument.
			CertificateSigner issuer = new CertificateSigner(issuerCert, signAlg);
			DateTime issueTime = info.ThisUpdate;
			DateTime nextIssueTime = info.NextUpdate;

			// Equal times are rejected; the CrlInfo defaults are one week apart, so they pass.
			if (nextIssueTime <= issueTime)
				throw new CertificateException(ExceptionResources.NextIssueTimeShouldBeLaterThanPreviousIssue);

			return new CertificateRevocationList(issuer, issuerCert, issueTime, nextIssueTime, certificatesToRevoke);
		}
	}
}
