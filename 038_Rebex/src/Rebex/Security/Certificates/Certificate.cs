using System;
using System.Formats.Asn1;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex.Security.Cryptography.Pkcs;
using SignatureParameters = przdo.SignatureParameters;

namespace Rebex.Security.Certificates
{
	using Asn1Tag = System.Formats.Asn1.Asn1Tag;

	/// <summary>
	/// An X.509 certificate, read from its DER encoding (or a PKCS#12 file, with its private key).
	/// </summary>
	public class Certificate : IDisposable
	{
		private readonly X509Certificate2 inner;

		public Certificate(byte[] data)
		{
			if (data == null)
				throw new ArgumentNullException("data");
			// A PKCS#12 file (an FTP binding's certificate) brings the private key with it
			inner = X509Certificate2.GetCertContentType(data) == X509ContentType.Pkcs12
				? X509CertificateLoader.LoadPkcs12(data, null)
				: X509CertificateLoader.LoadCertificate(data);
		}

		/// <summary>
		/// The platform's certificate, with its private key if it has one (for the TLS server).
		/// </summary>
		internal X509Certificate2 X509Certificate
		{
			get { return inner; }
		}

		/// <summary>
		/// Gets the SHA-1 hash of the certificate as 40 uppercase hex digits.
		/// </summary>
		public string Thumbprint
		{
			get { return inner.Thumbprint; }
		}

		/// <summary>
		/// Gets the algorithm of the certificate's public key.
		/// </summary>
		public KeyAlgorithm KeyAlgorithm
		{
			get
			{
				switch (inner.PublicKey.Oid.Value)
				{
					case "1.2.840.113549.1.1.1": return KeyAlgorithm.RSA;
					case "1.2.840.10040.4.1": return KeyAlgorithm.DSA;
					case "1.2.840.10046.2.1": return KeyAlgorithm.DH;
					case "1.2.840.10045.2.1": return KeyAlgorithm.ECDsa;
					case "1.3.101.112": return KeyAlgorithm.ED25519;
					case "2.16.840.1.101.3.4.3.17":
					case "2.16.840.1.101.3.4.3.18":
					case "2.16.840.1.101.3.4.3.19": return KeyAlgorithm.MLDsa;
					default: return KeyAlgorithm.Unsupported;
				}
			}
		}

		/// <summary>
		/// Gets the DER encoding of the whole certificate.
		/// </summary>
		public byte[] GetRawCertData()
		{
			return inner.GetRawCertData();
		}

		/// <summary>
		/// Gets the SHA-1 hash of the certificate.
		/// </summary>
		public byte[] GetCertHash()
		{
			return inner.GetCertHash();
		}

		/// <summary>
		/// Returns true when a private key goes with the certificate.
		/// </summary>
		public bool HasPrivateKey()
		{
			return inner.HasPrivateKey;
		}

		/// <summary>
		/// Gets the size of the public key in bits (0 for a key of another algorithm).
		/// </summary>
		public int GetKeySize()
		{
			switch (KeyAlgorithm)
			{
				case KeyAlgorithm.RSA:
					using (RSA rsa = inner.GetRSAPublicKey()) return rsa.KeySize;
				case KeyAlgorithm.DSA:
					using (DSA dsa = inner.GetDSAPublicKey()) return dsa.KeySize;
				case KeyAlgorithm.ECDsa:
					using (ECDsa ecdsa = inner.GetECDsaPublicKey()) return ecdsa.KeySize;
				case KeyAlgorithm.ED25519:
					return 256;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Gets the size of the public key in bits.
		/// </summary>
		public int KeySize
		{
			get { return GetKeySize(); }
		}

		/// <summary>
		/// Gets the certificate's public key.
		/// </summary>
		public PublicKeyInfo GetPublicKeyInfo()
		{
			return PublicKeyInfo.Decode(inner.PublicKey.ExportSubjectPublicKeyInfo());
		}

		/// <summary>
		/// Gets the private key that goes with the certificate (silent: no prompt, which the
		/// platform never shows here).
		/// </summary>
		public PrivateKeyInfo GetPrivateKeyInfo(bool silent)
		{
			using (AsymmetricAlgorithm key = GetPrivateKey())
				return PrivateKeyInfo.Decode(key.ExportPkcs8PrivateKey());
		}

		/// <summary>
		/// Gets the RSA parameters of the certificate's key, with the private ones when asked.
		/// </summary>
		public RSAParameters GetRSAParameters(bool includePrivateParameters, bool silent)
		{
			using (RSA rsa = includePrivateParameters ? inner.GetRSAPrivateKey() : inner.GetRSAPublicKey())
			{
				if (rsa == null)
					throw new CryptographicException(includePrivateParameters ? "The certificate has no RSA private key." : "Not an RSA key.");
				return rsa.ExportParameters(includePrivateParameters);
			}
		}

		/// <summary>
		/// Gets the DSA parameters of the certificate's key, with the private ones when asked.
		/// </summary>
		public DSAParameters GetDSAParameters(bool includePrivateParameters, bool silent)
		{
			using (DSA dsa = includePrivateParameters ? inner.GetDSAPrivateKey() : inner.GetDSAPublicKey())
			{
				if (dsa == null)
					throw new CryptographicException(includePrivateParameters ? "The certificate has no DSA private key." : "Not a DSA key.");
				return dsa.ExportParameters(includePrivateParameters);
			}
		}

		/// <summary>
		/// Gets the certificate's comment: its subject's common name (an SSH key made from the
		/// certificate keeps it as its comment).
		/// </summary>
		public string GetComment()
		{
			return GetCommonName();
		}

		/// <summary>
		/// Signs a hash (or the data, hashed first, when the parameters' HashInput is set) with the
		/// private key that goes with the certificate.
		/// </summary>
		public byte[] SignHash(byte[] data, SignatureParameters parameters)
		{
			using (Rebex.Security.Cryptography.AsymmetricKeyAlgorithm key = Rebex.Security.Cryptography.AsymmetricKeyAlgorithm.Wrap(GetPrivateKey(), true))
				return key.SignHash(data, parameters);
		}

		/// <summary>
		/// Verifies a signature of a message with the certificate's public key.
		/// </summary>
		public bool VerifyMessage(byte[] message, byte[] signature, SignatureParameters parameters)
		{
			using (var key = new Rebex.Security.Cryptography.AsymmetricKeyAlgorithm())
			{
				key.ImportKey(GetPublicKeyInfo());
				return key.VerifyMessage(message, signature, parameters);
			}
		}

		private AsymmetricAlgorithm GetPrivateKey()
		{
			AsymmetricAlgorithm key = null;
			switch (KeyAlgorithm)
			{
				case KeyAlgorithm.RSA: key = inner.GetRSAPrivateKey(); break;
				case KeyAlgorithm.DSA: key = inner.GetDSAPrivateKey(); break;
				case KeyAlgorithm.ECDsa: key = inner.GetECDsaPrivateKey(); break;
			}
			if (key == null)
				throw new CryptographicException("The certificate has no private key.");
			return key;
		}

		/// <summary>
		/// Gets the subject's distinguished name as text.
		/// </summary>
		public string GetSubject()
		{
			return inner.Subject;
		}

		/// <summary>
		/// Gets the issuer's distinguished name as text.
		/// </summary>
		public string GetIssuer()
		{
			return inner.Issuer;
		}

		/// <summary>
		/// Gets the date (UTC) from which the certificate is valid.
		/// </summary>
		public DateTime GetEffectiveDate()
		{
			return inner.NotBefore.ToUniversalTime();
		}

		/// <summary>
		/// Gets the date (UTC) after which the certificate is no longer valid.
		/// </summary>
		public DateTime GetExpirationDate()
		{
			return inner.NotAfter.ToUniversalTime();
		}

		/// <summary>
		/// Releases the platform certificate held inside.
		/// </summary>
		public void Dispose()
		{
			inner.Dispose();
		}

		/// <summary>
		/// Gets the subject's common name.
		/// </summary>
		public string GetCommonName()
		{
			return inner.GetNameInfo(X509NameType.SimpleName, false);
		}

		/// <summary>
		/// Gets the allowed key usages; with no key usage extension, every usage is allowed.
		/// </summary>
		public KeyUses GetKeyUsage()
		{
			X509KeyUsageExtension extension = inner.Extensions["2.5.29.15"] as X509KeyUsageExtension;
			if (extension == null)
			{
				return KeyUses.DigitalSignature | KeyUses.NonRepudiation | KeyUses.KeyEncipherment | KeyUses.DataEncipherment | KeyUses.KeyAgreement | KeyUses.KeyCertSign | KeyUses.CrlSign | KeyUses.EncipherOnly | KeyUses.DecipherOnly;
			}
			return (KeyUses)(int)extension.KeyUsages;
		}

		/// <summary>
		/// Gets the OIDs of the enhanced key usages, or null when the certificate has no such extension.
		/// </summary>
		public string[] GetEnhancedUsage()
		{
			X509EnhancedKeyUsageExtension extension = inner.Extensions["2.5.29.37"] as X509EnhancedKeyUsageExtension;
			if (extension == null)
			{
				return null;
			}
			string[] usages = new string[extension.EnhancedKeyUsages.Count];
			for (int i = 0; i < usages.Length; i++)
			{
				usages[i] = extension.EnhancedKeyUsages[i].Value;
			}
			return usages;
		}

		/// <summary>
		/// Gets the OID of the named curve of an ECDSA key, or null for other keys.
		/// </summary>
		public string GetCurveOid()
		{
			if (KeyAlgorithm != KeyAlgorithm.ECDsa)
			{
				return null;
			}
			byte[] parameters = inner.PublicKey.EncodedParameters.RawData;
			if (parameters == null || parameters.Length == 0 || parameters[0] != 0x06)
			{
				return null;
			}
			return AsnDecoder.ReadObjectIdentifier(parameters, AsnEncodingRules.DER, out _);
		}

		/// <summary>
		/// Gets the hash algorithm of the issuer's signature of this certificate (for RSASSA-PSS, the
		/// hash named in its parameters, SHA-1 when none is named).
		/// </summary>
		public SignatureHashAlgorithm GetSignatureHashAlgorithm()
		{
			string oid = inner.SignatureAlgorithm.Value;
			if (oid == "1.2.840.113549.1.1.10")
			{
				oid = GetPssHashOid();
			}
			switch (oid)
			{
				case "1.2.840.113549.1.1.4":
				case "1.2.840.113549.2.5":
					return SignatureHashAlgorithm.MD5;
				case "1.2.840.113549.1.1.5":
				case "1.2.840.10045.4.1":
				case "1.2.840.10040.4.3":
				case "1.3.14.3.2.26":
					return SignatureHashAlgorithm.SHA1;
				case "1.2.840.113549.1.1.14":
				case "1.2.840.10045.4.3.1":
				case "2.16.840.1.101.3.4.3.1":
				case "2.16.840.1.101.3.4.2.4":
					return SignatureHashAlgorithm.SHA224;
				case "1.2.840.113549.1.1.11":
				case "1.2.840.10045.4.3.2":
				case "2.16.840.1.101.3.4.3.2":
				case "2.16.840.1.101.3.4.2.1":
					return SignatureHashAlgorithm.SHA256;
				case "1.2.840.113549.1.1.12":
				case "1.2.840.10045.4.3.3":
				case "2.16.840.1.101.3.4.2.2":
					return SignatureHashAlgorithm.SHA384;
				case "1.2.840.113549.1.1.13":
				case "1.2.840.10045.4.3.4":
				case "2.16.840.1.101.3.4.2.3":
					return SignatureHashAlgorithm.SHA512;
				default:
					return SignatureHashAlgorithm.Unsupported;
			}
		}

		// RSASSA-PSS-params ::= SEQUENCE { hashAlgorithm [0] AlgorithmIdentifier DEFAULT sha1, ... }:
		// the signature algorithm's parameters sit after its OID in the certificate's
		// signatureAlgorithm field (the second element of the certificate sequence).
		private string GetPssHashOid()
		{
			AsnReader certificate = new AsnReader(inner.RawData, AsnEncodingRules.DER).ReadSequence();
			certificate.ReadEncodedValue();
			AsnReader algorithm = certificate.ReadSequence();
			algorithm.ReadObjectIdentifier();
			if (!algorithm.HasData)
			{
				return "1.3.14.3.2.26";
			}
			AsnReader parameters = algorithm.ReadSequence();
			System.Formats.Asn1.Asn1Tag hashTag = new System.Formats.Asn1.Asn1Tag(TagClass.ContextSpecific, 0, true);
			if (!parameters.HasData || !parameters.PeekTag().HasSameClassAndValue(hashTag))
			{
				return "1.3.14.3.2.26";
			}
			return parameters.ReadSequence(hashTag).ReadSequence().ReadObjectIdentifier();
		}

		public DistinguishedName GetSubjectName()
		{
			return new DistinguishedName(inner.SubjectName.RawData);
		}

		public DistinguishedName GetIssuerName()
		{
			return new DistinguishedName(inner.IssuerName.RawData);
		}
	}
}
