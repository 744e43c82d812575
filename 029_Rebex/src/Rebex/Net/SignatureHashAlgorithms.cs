/*
 * Maps a signature algorithm name, ignoring case, to a SignatureScheme value wrapped in Optional,
 * giving None when the name is null, empty or not one of the listed names.
 */
using System.Diagnostics.CodeAnalysis;
using SignatureScheme = global::ipksn.SignatureScheme;

namespace Rebex.Net;

/// <summary>
/// Signature and hash algorithms for signing.
/// </summary>
internal static class SignatureHashAlgorithms
{
    /// <summary>
    /// Convert a friendly algorithm name into an enum value.
    /// </summary>
    /// <param name="algorithmName">Algorithm name</param>
    /// <returns>Enum value</returns>
    public static Optional<SignatureScheme> FromName(string? algorithmName)
    {
        // Handling null and empty first lets the later `!` assume a non-null string, and makes
        // both cases give None.
        if (string.IsNullOrEmpty(algorithmName))
        {
            return Optional<SignatureScheme>.None;
        }

        // Lowercasing with the invariant culture makes matching independent of the current
        // culture, so "ED25519" and "Ed25519" both give Ed25519; any other name falls to the final
        // arm and gives None.
        return algorithmName!.ToLowerInvariant() switch
        {
            "rsa_pkcs1_sha256" => SignatureScheme.RsaPkcs1Sha256,
            "rsa_pkcs1_sha384" => SignatureScheme.RsaPkcs1Sha384,
            "rsa_pkcs1_sha512" => SignatureScheme.RsaPkcs1Sha512,
            "ecdsa_secp256r1_sha256" => SignatureScheme.EcdsaSecp256r1Sha256,
            "ecdsa_secp384r1_sha384" => SignatureScheme.EcdsaSecp384r1Sha384,
            "ecdsa_secp521r1_sha512" => SignatureScheme.EcdsaSecp521r1Sha512,
            "ed25519" => SignatureScheme.Ed25519,
            "ed448" => SignatureScheme.Ed448,
            "rsa_pkcs1_sha1" => SignatureScheme.RsaPkcs1Sha1,
            "ecdsa_sha1" => SignatureScheme.EcdsaSha1,
            "dsa_sha1" => SignatureScheme.DsaSha1,
            _ => Optional<SignatureScheme>.None,
        };
    }
}
