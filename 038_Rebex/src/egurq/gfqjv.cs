/*
 * Curve names as string constants, in NIST, Brainpool and SEC spellings plus the 25519 names and
 * "none".
 */
namespace egurq;

internal static class gfqjv
{
	public const string wpxjb = "none";

	public const string kolpt = "nistp256";

	public const string nbtsm = "nistp384";

	public const string exhbz = "nistp521";

	public const string qjzbm = "brainpoolp256r1";

	public const string ejclx = "brainpoolp384r1";

	public const string aysky = "brainpoolp512r1";

	public const string styai = "secp256k1";

	/// <summary>
	/// secp256r1, secp384r1 and secp521r1 name the same curves as nistp256, nistp384 and nistp521,
	/// so a match on one spelling misses the other.
	/// </summary>
	public const string elrhe = "secp256r1";

	public const string vgxvb = "secp384r1";

	public const string vqmqj = "secp521r1";

	public const string mbmam = "curve25519";

	public const string viydo = "x25519";

	public const string jtodd = "ed25519";
}
