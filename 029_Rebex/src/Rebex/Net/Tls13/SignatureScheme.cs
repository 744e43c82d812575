/*
 * Describes TLS signature schemes by name, each with an optional TLS 1.2 legacy identifier and an
 * optional TLS 1.3 identifier, at least one of which must be present. When an instance is built,
 * Update works out whether each protocol can use the scheme. It does this by asking HashingSupport
 * about the digest or KeyAlgorithmSupport about the key algorithm and curve. Twenty predefined
 * static instances are exposed through properties. GetRegistry yields those currently flagged as
 * TLS 1.3 capable, and RefreshAll recomputes the flags of the same twenty instances, so a later
 * enumeration of the registry reflects current availability.
 */
using System;
using System.Collections.Generic;
using Rebex.Net.Tls13.HandshakeProtocol;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Tls13
{
	/// <summary>
	/// This class encapsulates the information about a specific TLS 1.3 signature scheme.
	/// </summary>
	public sealed class SignatureScheme : IEquatable<SignatureScheme>
	{
		/// <summary>
		/// The name is the sole basis of equality and hashing; the identifiers are not compared.
		/// </summary>
		public string Name { get; private set; }

		/// <summary>
		/// Set only by Update, so the value reflects algorithm availability as of construction or
		/// the last Refresh.
		/// </summary>
		public bool IsTls13Supported { get; private set; }

		public bool IsTls12Supported { get; private set; }

		/// <summary>
		/// True when the legacy identifier's high byte is 0x02, as GetSha1Usage computes; false
		/// when there is no legacy identifier.
		/// </summary>
		internal bool IsTlsLegacy { get; private set; }

		/// <summary>
		/// None for schemes with only a TLS 1.2 meaning, such as dsasha1, which therefore never
		/// reports TLS 1.3 support.
		/// </summary>
		internal Optional<SignatureSchemeIdentifier> Tls13Identifier { get; private set; }

		internal Optional<LegacySignatureIdentifier> Tls12Identifier { get; private set; }

		/// <summary>
		/// RSASSA-PKCS1-v1_5 algorithms with SHA-256.
		/// </summary>
		public static SignatureScheme RsaPkcs1Sha256
		{
			get { return rsapkcs1sha256; }
		}

		/// <summary>
		/// RSASSA-PKCS1-v1_5 algorithms with SHA-384.
		/// </summary>
		public static SignatureScheme RsaPkcs1Sha384
		{
			get { return rsapkcs1sha384; }
		}

		/// <summary>
		/// RSASSA-PKCS1-v1_5 algorithms with SHA-512.
		/// </summary>
		public static SignatureScheme RsaPkcs1Sha512
		{
			get { return rsapkcs1sha512; }
		}

		/// <summary>
		/// ECDSA algorithms with secp256r1 group and SHA-256.
		/// </summary>
		public static SignatureScheme EcDsaSecp256R1Sha256
		{
			get { return ecdsap256r1sha256; }
		}

		/// <summary>
		/// ECDSA algorithms with secp384r1 group and SHA-384.
		/// </summary>
		public static SignatureScheme EcDsaSecp384R1Sha384
		{
			get { return ecdsap384r1sha384; }
		}

		/// <summary>
		/// ECDSA algorithms with secp521r1 group and SHA-512.
		/// </summary>
		public static SignatureScheme EcDsaSecp521R1Sha512
		{
			get { return ecdsap521r1sha512; }
		}

		/// <summary>
		/// RSASSA-PSS algorithms with SHA256. The OID is rsaEncryption.
		/// </summary>
		public static SignatureScheme RsaPssRsaeSha256
		{
			get { return rsapssrsaesha256; }
		}

		/// <summary>
		/// RSASSA-PSS algorithms with SHA384. The OID is rsaEncryption.
		/// </summary>
		public static SignatureScheme RsaPssRsaeSha384
		{
			get { return rsapssrsaesha384; }
		}

		/// <summary>
		/// RSASSA-PSS algorithms with SHA512. The OID is rsaEncryption.
		/// </summary>
		public static SignatureScheme RsaPssRsaeSha512
		{
			get { return rsapssrsaesha512; }
		}

		/// <summary>
		/// GetTls13Support returns false for the three PSS-PSS identifiers, so GetRegistry never
		/// yields these instances.
		/// </summary>
		internal static SignatureScheme RsaPssPssSha256
		{
			get { return rsapsspsssha256; }
		}

		internal static SignatureScheme RsaPssPssSha384
		{
			get { return rsapsspsssha384; }
		}

		internal static SignatureScheme RsaPssPssSha512
		{
			get { return rsapsspsssha512; }
		}

		/// <summary>
		/// Legacy RSASSA-PKCS1-v1.5 algorithm with SHA-1.
		/// </summary>
		public static SignatureScheme RsaPkcs1Sha1
		{
			get { return rsapkcs1sha1; }
		}

		public static SignatureScheme Ed25519
		{
			get { return ed25519; }
		}

		/// <summary>
		/// Has no legacy identifier, and GetTls13Support returns false for its identifier, so both
		/// support flags are false.
		/// </summary>
		internal static SignatureScheme Ed448
		{
			get { return ed448; }
		}

		/// <summary>
		/// Legacy ECDSA algorithm with SHA-1.
		/// </summary>
		public static SignatureScheme EcDsaSha1
		{
			get { return ecdsasha1; }
		}

		public static SignatureScheme DsaSha1
		{
			get { return dsasha1; }
		}

		/// <summary>
		/// Represents ECDSA with Brainpool P-256r1 curve and SHA-256 hash.
		/// </summary>
		public static SignatureScheme EcdsaBrainpoolP256R1tls13Sha256
		{
			get { return ecdsabrainpoolp256r1tls13sha256; }
		}

		/// <summary>
		/// Represents ECDSA with Brainpool P-384r1 curve and SHA-384 hash.
		/// </summary>
		public static SignatureScheme EcdsaBrainpoolP384R1tls13Sha384
		{
			get { return ecdsabrainpoolp384r1tls13sha384; }
		}

		/// <summary>
		/// Represents ECDSA with Brainpool P-512r1 curve and SHA-512 hash.
		/// </summary>
		public static SignatureScheme EcdsaBrainpoolP512R1tls13Sha512
		{
			get { return ecdsabrainpoolp512r1tls13sha512; }
		}

		/// <summary>
		/// Static fields initialize in declaration order, and each constructor runs Update. The
		/// support checks therefore run once, when the type is first initialized.
		/// </summary>
		private static readonly SignatureScheme rsapkcs1sha256 = new SignatureScheme("rsa_pkcs1_sha256", new Optional<LegacySignatureIdentifier>(LegacySignatureIdentifier.Sha256Rsa), new Optional<SignatureSchemeIdentifier>(SignatureSchemeIdentifier.Sha256RsaPkcs1));

		private static readonly SignatureScheme rsapkcs1sha384 = new SignatureScheme("rsa_pkcs1_sha384", new Optional<LegacySignatureIdentifier>(LegacySignatureIdentifier.Sha384Rsa), new Optional<SignatureSchemeIdentifier>(SignatureSchemeIdentifier.Sha384RsaPkcs1));

		private static readonly SignatureScheme rsapkcs1sha512 = new SignatureScheme("rsa_pkcs1_sha512", new Optional<LegacySignatureIdentifier>(LegacySignatureIdentifier.Sha512Rsa), new Optional<SignatureSchemeIdentifier>(SignatureSchemeIdentifier.Sha512RsaPkcs1));

		private static readonly SignatureScheme ecdsap256r1sha256 = new SignatureScheme("ecdsa_secp256r1_sha256", new Optional<LegacySignatureIdentifier>(LegacySignatureIdentifier.Sha256Ecdsa), new Optional<SignatureSchemeIdentifier>(SignatureSchemeIdentifier.Sha256Ec));

		private static readonly SignatureScheme ecdsap384r1sha384 = new SignatureScheme("ecdsa_secp384r1_sha384", new Optional<LegacySignatureIdentifier>(LegacySignatureIdentifier.Sha384Ecdsa), new Optional<SignatureSchemeIdentifier>(SignatureSchemeIdentifier.Sha384Ec));

		private static readonly SignatureScheme ecdsap521r1sha512 = new SignatureScheme("ecdsa_secp521r1_sha512", new Optional<LegacySignatureIdentifier>(LegacySignatureIdentifier.Sha512Ecdsa), new Optional<SignatureSchemeIdentifier>(SignatureSchemeIdentifier.Sha512Ec));

		private static readonly SignatureScheme rsapssrsaesha256 = new SignatureScheme("rsa_pss_rsae_sha256", Optional<LegacySignatureIdentifier>.None, new Optional<SignatureSchemeIdentifier>(SignatureSchemeIdentifier.Sha256RsaPss));

		private static readonly SignatureScheme rsapssrsaesha384 = new SignatureScheme("rsa_pss_rsae_sha384", Optional<LegacySignatureIdentifier>.None, new Optional<SignatureSchemeIdentifier>(SignatureSchemeIdentifier.Sha384RsaPss));

		private static readonly SignatureScheme rsapssrsaesha512 = new SignatureScheme("rsa_pss_rsae_sha512", Optional<LegacySignatureIdentifier>.None, new Optional<SignatureSchemeIdentifier>(SignatureSchemeIdentifier.Sha512RsaPss));

		private static readonly SignatureScheme rsapsspsssha256 = new SignatureScheme("rsa_pss_pss_sha256", Optional<LegacySignatureIdentifier>.None, new Optional<SignatureSchemeIdentifier>(SignatureSchemeIdentifier.Sha256RsaPssPss));

		private static readonly SignatureScheme rsapsspsssha384 = new SignatureScheme("rsa_pss_pss_sha384", Optional<LegacySignatureIdentifier>.None, new Optional<SignatureSchemeIdentifier>(SignatureSchemeIdentifier.Sha384RsaPssPss));

		private static readonly SignatureScheme rsapsspsssha512 = new SignatureScheme("rsa_pss_pss_sha512", Optional<LegacySignatureIdentifier>.None, new Optional<SignatureSchemeIdentifier>(SignatureSchemeIdentifier.Sha512RsaPssPss));

		private static readonly SignatureScheme rsapkcs1sha1 = new SignatureScheme("rsa_pkcs1_sha1", new Optional<LegacySignatureIdentifier>(LegacySignatureIdentifier.Sha1Rsa), new Optional<SignatureSchemeIdentifier>(SignatureSchemeIdentifier.Sha1RsaPkcs1));

		private static readonly SignatureScheme ed25519 = new SignatureScheme("ed25519", new Optional<LegacySignatureIdentifier>(LegacySignatureIdentifier.Ed25519), new Optional<SignatureSchemeIdentifier>(SignatureSchemeIdentifier.Ed25519));

		private static readonly SignatureScheme ed448 = new SignatureScheme("ed448", Optional<LegacySignatureIdentifier>.None, new Optional<SignatureSchemeIdentifier>(SignatureSchemeIdentifier.Ed448));

		private static readonly SignatureScheme ecdsasha1 = new SignatureScheme("ecdsa_sha1", new Optional<LegacySignatureIdentifier>(LegacySignatureIdentifier.Sha1Ecdsa), new Optional<SignatureSchemeIdentifier>(SignatureSchemeIdentifier.Sha1Ecdsa));

		/// <summary>
		/// The only predefined scheme with a legacy identifier and no TLS 1.3 identifier.
		/// </summary>
		private static readonly SignatureScheme dsasha1 = new SignatureScheme("dsa_sha1", new Optional<LegacySignatureIdentifier>(LegacySignatureIdentifier.Sha1Dsa), Optional<SignatureSchemeIdentifier>.None);

		private static readonly SignatureScheme ecdsabrainpoolp256r1tls13sha256 = new SignatureScheme("ecdsa_brainpoolP256r1tls13_sha256", Optional<LegacySignatureIdentifier>.None, new Optional<SignatureSchemeIdentifier>(SignatureSchemeIdentifier.BrainpoolP256R1tls13Sha256));

		private static readonly SignatureScheme ecdsabrainpoolp384r1tls13sha384 = new SignatureScheme("ecdsa_brainpoolP384r1tls13_sha384", Optional<LegacySignatureIdentifier>.None, new Optional<SignatureSchemeIdentifier>(SignatureSchemeIdentifier.BrainpoolP384R1tls13Sha384));

		private static readonly SignatureScheme ecdsabrainpoolp512r1tls13sha512 = new SignatureScheme("ecdsa_brainpoolP512r1tls13_sha512", Optional<LegacySignatureIdentifier>.None, new Optional<SignatureSchemeIdentifier>(SignatureSchemeIdentifier.BrainpoolP512R1tls13Sha512));

		/// <summary>
		/// Evaluated lazily, so each enumeration reads the flags as they are at that moment. Items
		/// come out in the listed order, which differs from the declaration order: Brainpool comes
		/// before RSA-PSS. A new predefined scheme must be added here and in RefreshAll.
		/// </summary>
		internal static IEnumerable<SignatureScheme> GetRegistry()
		{
			if (rsapkcs1sha256.IsTls13Supported) yield return rsapkcs1sha256;
			if (rsapkcs1sha384.IsTls13Supported) yield return rsapkcs1sha384;
			if (rsapkcs1sha512.IsTls13Supported) yield return rsapkcs1sha512;
			if (ecdsap256r1sha256.IsTls13Supported) yield return ecdsap256r1sha256;
			if (ecdsap384r1sha384.IsTls13Supported) yield return ecdsap384r1sha384;
			if (ecdsap521r1sha512.IsTls13Supported) yield return ecdsap521r1sha512;
			if (ecdsabrainpoolp256r1tls13sha256.IsTls13Supported) yield return ecdsabrainpoolp256r1tls13sha256;
			if (ecdsabrainpoolp384r1tls13sha384.IsTls13Supported) yield return ecdsabrainpoolp384r1tls13sha384;
			if (ecdsabrainpoolp512r1tls13sha512.IsTls13Supported) yield return ecdsabrainpoolp512r1tls13sha512;
			if (rsapssrsaesha256.IsTls13Supported) yield return rsapssrsaesha256;
			if (rsapssrsaesha384.IsTls13Supported) yield return rsapssrsaesha384;
			if (rsapssrsaesha512.IsTls13Supported) yield return rsapssrsaesha512;
			if (rsapsspsssha256.IsTls13Supported) yield return rsapsspsssha256;
			if (rsapsspsssha384.IsTls13Supported) yield return rsapsspsssha384;
			if (rsapsspsssha512.IsTls13Supported) yield return rsapsspsssha512;
			if (rsapkcs1sha1.IsTls13Supported) yield return rsapkcs1sha1;
			if (ed25519.IsTls13Supported) yield return ed25519;
			if (ed448.IsTls13Supported) yield return ed448;
			if (ecdsasha1.IsTls13Supported) yield return ecdsasha1;
			if (dsasha1.IsTls13Supported) yield return dsasha1;
		}

		/// <summary>
		/// .ctor
		/// </summary>
		/// <param name="name">Signature scheme name as described in the TLS SignatureScheme registry</param>
		public SignatureScheme(string name)
			: this(name, Tls12Identifiers.GetSignatureAlgorithm(name), Tls13Identifiers.GetSignatureScheme(name))
		{
		}

		internal SignatureScheme(string name, Optional<LegacySignatureIdentifier> tls12Identifier, Optional<SignatureSchemeIdentifier> tls13Identifier)
		{
			// Guarantees at least one identifier, so each instance has meaning for at least one
			// protocol version.
			if (tls12Identifier.IsNone && tls13Identifier.IsNone)
				throw new ArgumentException("name");

			Name = name;
			Tls12Identifier = tls12Identifier;
			Tls13Identifier = tls13Identifier;
			Update();
		}

		/// <summary>
		/// Recomputes all three flags in place, so instances already held elsewhere see the new
		/// values.
		/// </summary>
		internal void Refresh()
		{
			Update();
		}

		internal bool IsBrainpool()
		{
			// Only TLS 1.3 identifiers can be Brainpool; a scheme without one returns false.
			if (Tls13Identifier.IsNone)
				return false;

			var identifier = Tls13Identifier.GetValue();
			return identifier == SignatureSchemeIdentifier.BrainpoolP256R1tls13Sha256
				|| identifier == SignatureSchemeIdentifier.BrainpoolP384R1tls13Sha384
				|| identifier == SignatureSchemeIdentifier.BrainpoolP512R1tls13Sha512;
		}

		private void Update()
		{
			IsTls13Supported = GetTls13Support();
			IsTls12Supported = GetTls12Support();
			IsTlsLegacy = GetSha1Usage();
		}

		/// <summary>
		/// Example: a legacy value of 0x0203 masks to 0x0200 and returns true, while 0x0403 masks
		/// to 0x0400 and returns false.
		/// </summary>
		private bool GetSha1Usage()
		{
			if (Tls12Identifier.IsSome)
				return ((int)Tls12Identifier.GetValue() & 0xFF00) == 0x0200;

			return false;
		}

		private bool GetTls12Support()
		{
			if (Tls12Identifier.IsNone)
				return false;

			// All three digests are queried up front, even though each case reads at most one of
			// them.
			bool sha256 = HashingSupport.IsSupported(HashingAlgorithmId.SHA256);
			bool sha384 = HashingSupport.IsSupported(HashingAlgorithmId.SHA384);
			bool sha512 = HashingSupport.IsSupported(HashingAlgorithmId.SHA512);

			switch (Tls12Identifier.GetValue())
			{
				case LegacySignatureIdentifier.Sha256Rsa:
					return sha256;
				case LegacySignatureIdentifier.Sha384Rsa:
					return sha384;
				case LegacySignatureIdentifier.Sha512Rsa:
					return sha512;
				case LegacySignatureIdentifier.Sha256Ecdsa:
					return sha256;
				case LegacySignatureIdentifier.Sha384Ecdsa:
					return sha384;
				case LegacySignatureIdentifier.Sha512Ecdsa:
					return sha512;
				// Ed25519 support here depends on SHA-512 availability.
				case LegacySignatureIdentifier.Ed25519:
					return sha512;
				case LegacySignatureIdentifier.Ed448:
					return false;
				// The SHA-1 variants return true without querying HashingSupport.
				case LegacySignatureIdentifier.Sha1Rsa:
				case LegacySignatureIdentifier.Sha1Dsa:
				case LegacySignatureIdentifier.Sha1Ecdsa:
					return true;
				default:
					return false;
			}
		}

		private bool GetTls13Support()
		{
			if (Tls13Identifier.IsNone)
				return false;

			switch (Tls13Identifier.GetValue())
			{
				// The RSA schemes and SHA-1 ECDSA report support without any availability query.
				case SignatureSchemeIdentifier.Sha256RsaPkcs1:
				case SignatureSchemeIdentifier.Sha384RsaPkcs1:
				case SignatureSchemeIdentifier.Sha512RsaPkcs1:
				case SignatureSchemeIdentifier.Sha256RsaPss:
				case SignatureSchemeIdentifier.Sha384RsaPss:
				case SignatureSchemeIdentifier.Sha512RsaPss:
				case SignatureSchemeIdentifier.Sha1RsaPkcs1:
				case SignatureSchemeIdentifier.Sha1Ecdsa:
					return true;
				// The elliptic curve schemes ask KeyAlgorithmSupport whether the key algorithm is
				// available for the curve OID given in each case, always with 0 as the third
				// argument.
				case SignatureSchemeIdentifier.Sha256Ec:
					return KeyAlgorithmSupport.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.2.840.10045.3.1.7", 0);
				case SignatureSchemeIdentifier.Sha384Ec:
					return KeyAlgorithmSupport.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.34", 0);
				case SignatureSchemeIdentifier.Sha512Ec:
					return KeyAlgorithmSupport.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.35", 0);
				case SignatureSchemeIdentifier.BrainpoolP256R1tls13Sha256:
					return KeyAlgorithmSupport.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.36.3.3.2.8.1.1.7", 0);
				case SignatureSchemeIdentifier.BrainpoolP384R1tls13Sha384:
					return KeyAlgorithmSupport.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.36.3.3.2.8.1.1.11", 0);
				case SignatureSchemeIdentifier.BrainpoolP512R1tls13Sha512:
					return KeyAlgorithmSupport.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.36.3.3.2.8.1.1.13", 0);
				case SignatureSchemeIdentifier.Ed25519:
					return KeyAlgorithmSupport.IsSupported(AsymmetricKeyAlgorithmId.EdDsa, "1.3.101.112", 0);
				// These identifiers report false unconditionally, so no availability change can
				// enable them.
				case SignatureSchemeIdentifier.Sha256RsaPssPss:
				case SignatureSchemeIdentifier.Sha384RsaPssPss:
				case SignatureSchemeIdentifier.Sha512RsaPssPss:
				case SignatureSchemeIdentifier.Ed448:
					return false;
				default:
					return false;
			}
		}

		/// <summary>
		/// Must list exactly the static instances; a scheme missing here keeps the flags it got at
		/// type initialization.
		/// </summary>
		internal static void RefreshAll()
		{
			rsapkcs1sha256.Refresh();
			rsapkcs1sha384.Refresh();
			rsapkcs1sha512.Refresh();
			ecdsap256r1sha256.Refresh();
			ecdsap384r1sha384.Refresh();
			ecdsap521r1sha512.Refresh();
			ecdsabrainpoolp256r1tls13sha256.Refresh();
			ecdsabrainpoolp384r1tls13sha384.Refresh();
			ecdsabrainpoolp512r1tls13sha512.Refresh();
			rsapssrsaesha256.Refresh();
			rsapssrsaesha384.Refresh();
			rsapssrsaesha512.Refresh();
			rsapsspsssha256.Refresh();
			rsapsspsssha384.Refresh();
			rsapsspsssha512.Refresh();
			rsapkcs1sha1.Refresh();
			ed25519.Refresh();
			ed448.Refresh();
			ecdsasha1.Refresh();
			dsasha1.Refresh();
		}

		public bool Equals(SignatureScheme other)
		{
			if (other == null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			// Case-insensitive, so a scheme built from "RSA_PKCS1_SHA256" equals RsaPkcs1Sha256.
			return string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (ReferenceEquals(this, obj))
				return true;

			// Requires the exact runtime type; since the class is sealed, that means another
			// SignatureScheme.
			if (obj.GetType() != GetType())
				return false;

			return Equals((SignatureScheme)obj);
		}

		public override int GetHashCode()
		{
			// Uses the same case-insensitive comparer as Equals, so equal schemes hash alike; a
			// null name hashes to 0.
			return Name != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(Name) : 0;
		}

		public override string ToString()
		{
			return Tools.Fmt("Name: {0}", Name);
		}
	}
}
