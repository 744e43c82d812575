/*
 * Defines SSH algorithm-name string constants, enums for a key's algorithm family, usage and
 * encoding, and a generic one-argument conversion delegate.
 */
namespace Rebex.Common {
internal static class SshAlgorithmNames {
/// <summary>
/// The prefix constants are the leading part of the full names that follow them; for example
/// "ecdsa-sha2-nistp256" begins with EcdsaPrefix "ecdsa-".
/// </summary>
public const string EcdsaPrefix = "ecdsa-";
public const string EcdsaNistP256 = "ecdsa-sha2-nistp256";
public const string EcdsaNistP384 = "ecdsa-sha2-nistp384";
public const string EcdsaNistP521 = "ecdsa-sha2-nistp521";
public const string EcdsaBrainpoolP256R1 = "ecdsa-sha2-brainpoolp256r1";
public const string EcdsaBrainpoolP384R1 = "ecdsa-sha2-brainpoolp384r1";
public const string EcdsaBrainpoolP512R1 = "ecdsa-sha2-brainpoolp512r1";
public const string EcdsaSecp256K1 = "ecdsa-sha2-secp256k1";
/// <summary>
/// Shares the "ecdsa-sha2-" stem with EcdsaSecp256K1 but ends in a dotted number where that
/// constant has the curve name.
/// </summary>
public const string EcdsaSecp256K1Oid = "ecdsa-sha2-1.3.132.0.10";
public const string EcdsaCurve25519 = "ecdsa-sha2-curve25519";
public const string EcdhPrefix = "ecdh-";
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
/// Short fragments rather than full names; Separator is the hyphen that splits the full names above
/// into parts.
/// </summary>
public const string Rsa = "rsa";
public const string Dsa = "dsa";
public const string DiffieHellman = "dh";
public const string Sha2 = "sha2";
public const string Separator = "-";
public const string X509SignDss = "x509v3-sign-dss";
public const string X509SignRsa = "x509v3-sign-rsa";
}
/// <summary>
/// Values are fixed from 0 to 7, so renumbering would change any integer already stored or cast
/// from them.
/// </summary>
public enum KeyAlgorithmKind {
Unknown = 0,
Rsa = 1,
Dsa = 2,
DiffieHellman = 3,
ECDsa = 4,
ECDH = 5,
Ed25519 = 6,
Curve25519 = 7}
internal enum KeyUsageKind {
None = 0,
Signature = 1,
KeyExchange = 2}
/// <summary>
/// Default = 0 is the value an unset field of this enum holds.
/// </summary>
internal enum KeyEncodingKind {
Default = 0,
Raw = 1,
Encoded = 2}
/// <summary>
/// Has the same shape as System.Converter but is a separate type declared in this namespace.
/// </summary>
internal delegate TResult Converter<TInput, TResult>(TInput input);
}
