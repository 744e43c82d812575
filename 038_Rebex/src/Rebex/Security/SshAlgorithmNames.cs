/*
 * Holds SSH algorithm names as string constants: ECDSA and ECDH names built as prefix, "sha2" and
 * curve, Ed25519 and Curve25519 names, RSA and DSA key names, X.509 signing names, and short
 * fragments with the hyphen that joins them.
 */
using System.Numerics;
using System.Security.Cryptography;

namespace Rebex.Security { internal static class SshAlgorithmNames { public const string EcdsaPrefix = "ecdsa-"; 
/// <summary>
/// Every ECDSA name from here down to EcdsaCurve25519 starts with EcdsaPrefix, so a prefix test
/// matches each of them.
/// </summary>
public const string EcdsaNistP256 = "ecdsa-sha2-nistp256"; 
public const string EcdsaNistP384 = "ecdsa-sha2-nistp384"; 
public const string EcdsaNistP521 = "ecdsa-sha2-nistp521";
public const string EcdsaBrainpoolP256R1 = "ecdsa-sha2-brainpoolp256r1";
public const string EcdsaBrainpoolP384R1 = "ecdsa-sha2-brainpoolp384r1";
public const string EcdsaBrainpoolP512R1 = "ecdsa-sha2-brainpoolp512r1";
public const string EcdsaSecp256K1 = "ecdsa-sha2-secp256k1"; 
/// <summary>
/// Follows the EcdsaSecp256K1 pattern, but with a dotted object identifier in place of the curve
/// name.
/// </summary>
public const string EcdsaSecp256K1Oid = "ecdsa-sha2-1.3.132.0.10"; 
public const string EcdsaCurve25519 = "ecdsa-sha2-curve25519";
public const string EcdhPrefix = "ecdh-"; 
/// <summary>
/// Every ECDH name from here down to EcdhCurve25519 starts with EcdhPrefix.
/// </summary>
public const string EcdhNistP256 = "ecdh-sha2-nistp256";
public const string EcdhNistP384 = "ecdh-sha2-nistp384";
public const string EcdhNistP521 = "ecdh-sha2-nistp521";
public const string EcdhBrainpoolP256R1 = "ecdh-sha2-brainpoolp256r1";
public const string EcdhBrainpoolP384R1 = "ecdh-sha2-brainpoolp384r1";
public const string EcdhBrainpoolP512R1 = "ecdh-sha2-brainpoolp512r1";
public const string EcdhSecp256K1 = "ecdh-sha2-secp256k1"; 
public const string EcdhSecp256K1Oid = "ecdh-sha2-1.3.132.0.10";
public const string EcdhCurve25519 = "ecdh-sha2-curve25519"; 
public const string SshEd25519 = "ssh-ed25519";
public const string Curve25519Sha256 = "curve25519-sha256"; 
public const string SshDss = "ssh-dss";
public const string SshRsa = "ssh-rsa";
public const string Ed25519Sha512 = "ed25519-sha512"; 
/// <summary>
/// Bare fragments; Separator is the hyphen that joins such parts in the full names above.
/// </summary>
public const string Rsa = "rsa"; 
public const string Dsa = "dsa"; 
public const string DiffieHellman = "dh"; 
public const string Sha2 = "sha2"; 
public const string Separator = "-"; 
public const string X509V3SignDss = "x509v3-sign-dss"; 
public const string X509V3SignRsa = "x509v3-sign-rsa"; } }
