/*
 * Converts a signature algorithm name into a Tls12SignatureAlgorithm value, ignoring letter case.
 * It returns an empty Optional for null, empty or unrecognised input instead of throwing.
 */
using Rebex;
using Rebex.Net;

namespace NetworkingInternals
{
	internal static class SignatureAlgorithmParser
	{
		public static Optional<Rebex.Net.Tls12SignatureAlgorithm> Parse(string name)
		{
			// Null and empty strings both return None.
			if (string.IsNullOrEmpty(name))
			{
				return Optional<Rebex.Net.Tls12SignatureAlgorithm>.None;
			}
			// The name is lower-cased invariantly first, so "RSA_PKCS1_SHA256" and
			// "rsa_pkcs1_sha256" both return RsaPkcs1Sha256. A new name must be added in lower
			// case or it will never match.
			switch (name.ToLowerInvariant())
			{
			case "rsa_pkcs1_sha256":
				return Rebex.Net.Tls12SignatureAlgorithm.RsaPkcs1Sha256;
			case "rsa_pkcs1_sha384":
				return Rebex.Net.Tls12SignatureAlgorithm.RsaPkcs1Sha384;
			case "rsa_pkcs1_sha512":
				return Rebex.Net.Tls12SignatureAlgorithm.RsaPkcs1Sha512;
			case "ecdsa_secp256r1_sha256":
				return Rebex.Net.Tls12SignatureAlgorithm.EcdsaSecp256r1Sha256;
			case "ecdsa_secp384r1_sha384":
				return Rebex.Net.Tls12SignatureAlgorithm.EcdsaSecp384r1Sha384;
			case "ecdsa_secp521r1_sha512":
				return Rebex.Net.Tls12SignatureAlgorithm.EcdsaSecp521r1Sha512;
			case "ed25519":
				return Rebex.Net.Tls12SignatureAlgorithm.Ed25519;
			case "ed448":
				return Rebex.Net.Tls12SignatureAlgorithm.Ed448;
			case "rsa_pkcs1_sha1":
				return Rebex.Net.Tls12SignatureAlgorithm.RsaPkcs1Sha1;
			case "ecdsa_sha1":
				return Rebex.Net.Tls12SignatureAlgorithm.EcdsaSha1;
			case "dsa_sha1":
				return Rebex.Net.Tls12SignatureAlgorithm.DsaSha1;
			case "mldsa44":
				return Rebex.Net.Tls12SignatureAlgorithm.MlDsa44;
			case "mldsa65":
				return Rebex.Net.Tls12SignatureAlgorithm.MlDsa65;
			case "mldsa87":
				return Rebex.Net.Tls12SignatureAlgorithm.MlDsa87;
			// Unknown names, for example ones with extra spaces, return None rather than throwing.
			default:
				return Optional<Rebex.Net.Tls12SignatureAlgorithm>.None;
			}
		}
	}
}
