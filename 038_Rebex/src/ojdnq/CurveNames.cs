/*
 * Curve identifiers kept as lower-case string constants; being const, they can serve as switch
 * case labels and attribute arguments.
 */
namespace ojdnq;
internal static class CurveNames
{
	public const string None = "none";
	public const string NistP256 = "nistp256";
	public const string NistP384 = "nistp384";
	public const string NistP521 = "nistp521";
	public const string BrainpoolP256R1 = "brainpoolp256r1";
	public const string BrainpoolP384R1 = "brainpoolp384r1";
	public const string BrainpoolP512R1 = "brainpoolp512r1";
	public const string Secp256K1 = "secp256k1";
	/// <summary>
	/// secp256r1 and nistp256 are the SEC and NIST names of one curve, as are the 384 and 521
	/// pairs, yet they are separate strings here.
	/// </summary>
	public const string Secp256R1 = "secp256r1";
	public const string Secp384R1 = "secp384r1";
	public const string Secp521R1 = "secp521r1";
	public const string Curve25519 = "curve25519";
	public const string X25519 = "x25519";
	public const string Ed25519 = "ed25519";
}
