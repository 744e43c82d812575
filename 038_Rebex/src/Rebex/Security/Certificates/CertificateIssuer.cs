using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using Rebex.Security.Cryptography;

namespace Rebex.Security.Certificates
{
	/// <summary>
	/// Contains static methods for issuing certificates.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1724")]
	public class CertificateIssuer
	{
		/// <summary>
		/// Shared argument check for the issuer-signed overloads; a public key without an algorithm
		/// cannot be encoded into the certificate.
		/// </summary>
		private static void CheckIssueParameters(Certificate cert, PublicKeyInfo subjectPublicKey, CertificateInfo info)
		{
			if (cert == null)
				throw new ArgumentNullException("cert");
			if (subjectPublicKey == null)
				throw new ArgumentNullException("subjectPublicKey");
			if (info == null)
				throw new ArgumentNullException("info");

			if (subjectPublicKey.Algorithm == null)
				throw new InvalidOperationException("Public key is not in a suitable format (opaque keys are not supported).");
		}

		/// <summary>
		/// Creates a certificate and signs it using the issuer's certificate.
		/// </summary>
		/// <param name="cert">The issuer certificate.</param>
		/// <param name="info">The content of the issued certificate.</param>
		/// <param name="subjectPublicKey">The public key of the subject.</param>
		/// <returns>The issued certificate (without the issuer's certificate chain).</returns>
		public static Certificate Issue(Certificate cert, CertificateInfo info, PublicKeyInfo subjectPublicKey)
		{
			CheckIssueParameters(cert, subjectPublicKey, info);

			// A null hash leaves the choice of signature hash to IssuedElement.
			SignatureHashAlgorithm? hashAlgorithm = info.GetHashAlgorithm();
			return Issue(cert, info, subjectPublicKey, hashAlgorithm);
		}

		private static Certificate Issue(Certificate cert, CertificateInfo info, PublicKeyInfo keyInfo, SignatureHashAlgorithm? alg)
		{
			IssuedElement element = new IssuedElement(cert, alg);

			DistinguishedName issuerName = cert.GetSubjectName();
			byte[] authorityKeyIdentifier = cert.GetSubjectKeyIdentifier();

			// An empty identifier on the issuer is treated as absent, so no authority key
			// identifier extension is written for it.
			if (authorityKeyIdentifier != null && authorityKeyIdentifier.Length == 0)
				authorityKeyIdentifier = null;

			byte[] crlDistributionPoints;
			if (info == null)
			{
				crlDistributionPoints = null;
			}
			else if (info.CrlDistributionPoints.Count == 0)
			{
				// inherit the distribution points of the issuer
				WriteableExtension ext = cert.GetExtension(ExtensionId.CrlDistributionPoints);
				if (ext != null && ext.Value.Length != 0)
					crlDistributionPoints = ext.Value;
				else
					crlDistributionPoints = null;
			}
			else
			{
				crlDistributionPoints = Asn1Writer.Encode(info.CrlDistributionPoints);
			}

			return IssueInternal(element, keyInfo, issuerName, info, authorityKeyIdentifier, crlDistributionPoints);
		}

		/// <summary>
		/// Creates a self-signed certificate.
		/// </summary>
		/// <param name="info">The content of the issued certificate. Cannot be null.</param>
		/// <param name="privateKey">The private key of the subject used to sign the certificate. Cannot be null.</param>
		/// <returns>The issued certificate.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="info"/> or <paramref name="privateKey"/> is null.</exception>
		public static Certificate Issue(CertificateInfo info, PrivateKeyInfo privateKey)
		{
			if (info == null)
				throw new ArgumentNullException("info");
			if (privateKey == null)
				throw new ArgumentNullException("privateKey");

			SignatureHashAlgorithm? hashAlgorithm = info.GetHashAlgorithm();
			using (AsymmetricKeyAlgorithm keyAlgorithm = new AsymmetricKeyAlgorithm())
			{
				keyAlgorithm.ImportKey(privateKey);
				return IssueSelfSigned(keyAlgorithm, info, hashAlgorithm);
			}
		}

		/// <summary>
		/// A self-signed certificate uses its own subject as issuer and gets no authority key
		/// identifier, and it inherits no distribution points.
		/// </summary>
		private static Certificate IssueSelfSigned(AsymmetricKeyAlgorithm keyAlgorithm, CertificateInfo info, SignatureHashAlgorithm? alg)
		{
			IssuedElement element = new IssuedElement(keyAlgorithm, alg);
			PublicKeyInfo publicKey = keyAlgorithm.GetPublicKey();
			DistinguishedName issuerName = info.SubjectName;

			byte[] crlDistributionPoints;
			if (info.CrlDistributionPoints.Count > 0)
				crlDistributionPoints = Asn1Writer.Encode(info.CrlDistributionPoints);
			else
				crlDistributionPoints = null;

			return IssueInternal(element, publicKey, issuerName, info, null, crlDistributionPoints);
		}

		/// <summary>
		/// Creates a certificate and signs it using the issuer's certificate.
		/// </summary>
		/// <param name="cert">The issuer certificate.</param>
		/// <param name="hashAlgorithm">The hash algorithm used for the signature.</param>
		/// <param name="subjectPublicKey">The public key of the subject.</param>
		/// <param name="info">The content of the issued certificate.</param>
		/// <returns>The issued certificate.</returns>
		[Browsable(false)]
		[Obsolete("This overload of Issue method has been deprecated. Please use Issue(Certificate, CertificateInfo, PublicKeyInfo) overload instead.", false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static Certificate Issue(Certificate cert, SignatureHashAlgorithm hashAlgorithm, PublicKeyInfo subjectPublicKey, CertificateInfo info)
		{
			CheckIssueParameters(cert, subjectPublicKey, info);
			return Issue(cert, info, subjectPublicKey, (SignatureHashAlgorithm?)hashAlgorithm);
		}

		/// <summary>
		/// Generates a new key and creates a self-signed certificate.
		/// </summary>
		/// <param name="algorithm">The key algorithm.</param>
		/// <param name="keySize">The key size.</param>
		/// <param name="hashAlgorithm">The hash algorithm used for the signature.</param>
		/// <param name="info">The content of the issued certificate.</param>
		/// <param name="privateKey">The generated private key.</param>
		/// <returns>The issued certificate.</returns>
		[Browsable(false)]
		[Obsolete("This overload of Issue method has been deprecated. Please use Issue(CertificateInfo, PrivateKeyInfo) overload instead.", false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static Certificate Issue(KeyAlgorithm algorithm, int keySize, SignatureHashAlgorithm hashAlgorithm, CertificateInfo info, out PrivateKeyInfo privateKey)
		{
			if (info == null)
				throw new ArgumentNullException("info");

			using (AsymmetricKeyAlgorithm keyAlgorithm = new AsymmetricKeyAlgorithm())
			{
				switch (algorithm)
				{
					case KeyAlgorithm.RSA:
						keyAlgorithm.GenerateKey(AsymmetricKeyAlgorithmId.RSA, keySize);
						break;
					case KeyAlgorithm.DSA:
						keyAlgorithm.GenerateKey(AsymmetricKeyAlgorithmId.DSA, keySize);
						break;
					case KeyAlgorithm.ECDsa:
						// The curve follows the hash size: SHA-224 and SHA-256 give P-256, SHA-384
						// gives P-384, and SHA-512 gives P-521.
						string curve;
						switch (hashAlgorithm)
						{
							case SignatureHashAlgorithm.SHA224:
							case SignatureHashAlgorithm.SHA256:
								curve = EllipticCurveNames.NistP256;
								break;
							case SignatureHashAlgorithm.SHA384:
								curve = EllipticCurveNames.NistP384;
								break;
							case SignatureHashAlgorithm.SHA512:
								curve = EllipticCurveNames.NistP521;
								break;
							default:
								throw new InvalidOperationException("Unsupported hash algorithm for the specified key algorithm.");
						}
						keyAlgorithm.GenerateKey(AsymmetricKeyAlgorithmId.ECDsa, curve, keySize);
						break;
					case KeyAlgorithm.ED25519:
						// Ed25519 is accepted only with SHA-512; any other hash throws before a
						// key is generated.
						if (hashAlgorithm != SignatureHashAlgorithm.SHA512)
							throw new InvalidOperationException("Unsupported hash algorithm for the specified key algorithm.");
						keyAlgorithm.GenerateKey(AsymmetricKeyAlgorithmId.EdDsa, EllipticCurveNames.Ed25519, keySize);
						break;
					default:
						throw new ArgumentOutOfRangeException("algorithm", algorithm, "Unsupported key algorithm.");
				}

				// The private key is read out before disposal so the caller keeps it after
				// keyAlgorithm is disposed.
				privateKey = keyAlgorithm.GetPrivateKey();
				return IssueSelfSigned(keyAlgorithm, info, hashAlgorithm);
			}
		}

		/// <summary>
		/// Creates a certificate and its signature using the passed-in signer.
		/// </summary>
		/// <param name="e">The issued element used to sign the certificate.</param>
		/// <param name="subjectKeyInfo">The subject key info.</param>
		/// <param name="issuerName">The issuer name.</param>
		/// <param name="info">An info that are used to create the certificate.</param>
		/// <param name="authorityKeyIdentifier">The authority key identifier.</param>
		/// <param name="crlDistributionPoints">The encoded CRL distribution points.</param>
		/// <exception cref="System.Security.Cryptography.CryptographicException">If serial number or subject name is null.</exception>
		/// <exception cref="CertificateException">If the certificate parameters such as ValidFrom and ValidTo are not valid.</exception>
		private static Certificate IssueInternal(IssuedElement e, PublicKeyInfo subjectKeyInfo, DistinguishedName issuerName, CertificateInfo info, byte[] authorityKeyIdentifier, byte[] crlDistributionPoints)
		{
			if (e == null)
				throw new ArgumentNullException("issuedElement");
			if (subjectKeyInfo == null)
				throw new ArgumentNullException("subjectPublicKey");
			if (issuerName == null)
				throw new ArgumentNullException("issuerName");
			if (info == null)
				throw new ArgumentNullException("info");

			byte[] subjectKeyInfoEncoded = Asn1Writer.Encode(subjectKeyInfo);

			byte[] subjectPublicKeyInfoSha1 = CryptoUtils.ComputeHash(HashingAlgorithmId.SHA1, subjectKeyInfoEncoded);

			byte[] serialNumber = info.GetSerialNumber();
			DistinguishedName subjectName = info.SubjectName;
			KeyUses usage = info.Usage;
			string[] usages = info.GetExtendedKeyUsages();

			// validity

			DateTime dateFrom = info.ValidFrom;
			DateTime dateTo = info.ValidTo;

			// Caller extensions are copied first so that the generated extensions below can
			// replace entries with the same id through AddOrReplaceExtension.
			ExtensionCollection x509Extensions = new ExtensionCollection();
			foreach (WriteableExtension extension in info.Extensions)
				x509Extensions.Add(extension);

			string email = info.SubjectAlternativeNameEmail;
			string[] hosts = info.GetSubjectAlternativeNameIPs();
			KeyValuePair<ExtensionId, byte[]>[] otherNames = info.GetSubjectAlternativeNameExtension();

			// These checks run after the extensions are copied but before anything is encoded, so
			// invalid input fails without building a partial certificate.
			if (serialNumber == null)
				throw new System.Security.Cryptography.CryptographicException("Serial number is not valid.");
			if (subjectName == null)
				throw new System.Security.Cryptography.CryptographicException("Subject name is not valid.");
			// Equal bounds are rejected too, so the validity period must be longer than zero.
			if (dateTo <= dateFrom)
				throw new CertificateException("Invalid certificate expiration date.");

			// key usage

			AddOrReplaceExtension(x509Extensions, WriteableExtension.FromKeyUsage(usage));

			if ((usage & KeyUses.KeyCertSign) != 0)
				AddOrReplaceExtension(x509Extensions, new WriteableExtension(new ExtensionId(ExtensionId.BasicConstraints), true, new byte[] { 0x30, 0x03, 0x01, 0x01, 0xFF })); // always critical // SEQUENCE { BOOLEAN TRUE }

			// The subject key identifier is the SHA-1 hash of the whole encoded
			// SubjectPublicKeyInfo, and it always replaces any identifier supplied in Extensions.
			AddOrReplaceExtension(x509Extensions, new WriteableExtension(new ExtensionId(ExtensionId.SubjectKeyIdentifier), false, new AsnOctetString(subjectPublicKeyInfoSha1).GetEncoded()));

			// extended key usage

			if (usages != null && usages.Length > 0)
			{
				Asn1OidCollection oids = new Asn1OidCollection();
				foreach (string oid in usages)
					oids.Add(new AsnOid(oid));
				AddOrReplaceExtension(x509Extensions, new WriteableExtension(new ExtensionId(ExtensionId.ExtKeyUsage), false, Asn1Writer.Encode(oids)));
			}

			// alternative name extensions

			SubjectAlternativeNameBuilder subjectAlternativeNameBuilder = new SubjectAlternativeNameBuilder();

			if (otherNames != null)
			{
				foreach (KeyValuePair<ExtensionId, byte[]> otherName in otherNames)
					subjectAlternativeNameBuilder.AddOtherName(otherName.Key, new AsnRawValue(otherName.Value));
			}

			if (email != null)
				subjectAlternativeNameBuilder.Add(email, SubjectAlternativeNameType.EmailAddress);

			if (hosts != null)
			{
				foreach (string host in hosts)
				{
					IPAddress address;
					// A string that parses as an IP address becomes an iPAddress entry; anything
					// else is written as a DNS name without further checks.
					if (IPAddress.TryParse(host, out address) && address != null)
						subjectAlternativeNameBuilder.AddIPAddress(address);
					else
						subjectAlternativeNameBuilder.Add(host, SubjectAlternativeNameType.DnsName);
				}
			}

			// The alternative name extension is written only when at least one entry exists, so an
			// empty builder never produces an empty extension.
			if (subjectAlternativeNameBuilder.Count > 0)
				AddOrReplaceExtension(x509Extensions, new WriteableExtension(new ExtensionId(ExtensionId.SubjectAltName), false, Asn1Writer.Encode(subjectAlternativeNameBuilder)));

			// issuer

			if (authorityKeyIdentifier != null)
				AddOrReplaceExtension(x509Extensions, new WriteableExtension(new ExtensionId(ExtensionId.AuthorityKeyIdentifier), false, Asn1Writer.Encode(new AuthorityKeyIdentifier(authorityKeyIdentifier))));

			if (crlDistributionPoints != null)
				AddOrReplaceExtension(x509Extensions, new WriteableExtension(new ExtensionId(ExtensionId.CrlDistributionPoints), false, crlDistributionPoints));

			// Certificate:

			var t = new TbsCertificate(e, issuerName, serialNumber, subjectName, subjectKeyInfo, x509Extensions, dateFrom, dateTo);

			// The TBS structure is wrapped in one more SEQUENCE; TbsCertificate is expected to
			// write the signature inside it, since nothing is signed here.
			using (MemoryStream ms = new MemoryStream())
			{
				Asn1Writer writer = new Asn1Writer(ms);
				writer.OpenSequence();
				writer.Write(t);
				writer.CloseSequence();
				writer.Flush();
				return new Certificate(ms.ToArray());
			}
		}

		/// <summary>
		/// Creates a certificate revocation list signed using the issuer's certificate.
		/// </summary>
		public static CertificateRevocationList IssueCrl(Certificate issuerCert, SignatureHashAlgorithm hashAlgorithm, TbsCertListInfo info, IEnumerable revocationList)
		{
			if (issuerCert == null)
				throw new ArgumentNullException("cert");

			if (info == null)
				throw new ArgumentNullException("info");

			if (revocationList == null)
				throw new ArgumentNullException("revokedCertificates");

			IssuedElement element = new IssuedElement(issuerCert, hashAlgorithm);

			DateTime dateFrom = info.ThisUpdate;
			DateTime dateTo = info.NextUpdate;

			// Equal ThisUpdate and NextUpdate are rejected as well, so NextUpdate must be strictly
			// later.
			if (dateTo <= dateFrom)
				throw new CertificateException("Invalid this-last-update and current time.");

			return new CertificateRevocationList(element, issuerCert, dateFrom, dateTo, revocationList);
		}

		/// <summary>
		/// Replaces the first extension with the same id in place, keeping its position, or appends
		/// one when none matches; later duplicates already in the collection are left as they are.
		/// </summary>
		private static void AddOrReplaceExtension(ExtensionCollection extensions, WriteableExtension extension)
		{
			for (int i = 0; i < extensions.Count; i++)
			{
				if (extensions[i].Id == extension.Id)
				{
					extensions[i] = extension;
					return;
				}
			}

			extensions.Add(extension);
		}
	}
}
