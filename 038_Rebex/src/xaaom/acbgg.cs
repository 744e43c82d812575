/*
 * Curve-name string constants, with wohqe holding "none". Several pairs name one curve under two
 * naming schemes: nistp256 and secp256r1, nistp384 and secp384r1, and nistp521 and secp521r1.
 */
namespace xaaom;

internal static class acbgg
{
    public const string wohqe = "none";

    public const string hcxek = "nistp256";

    public const string rzhrk = "nistp384";

    public const string ywfkf = "nistp521";

    public const string bkzib = "brainpoolp256r1";

    public const string qbwdm = "brainpoolp384r1";

    public const string jbbwt = "brainpoolp512r1";

    public const string uiyfy = "secp256k1";

    public const string mdwcu = "secp256r1";

    public const string nlxet = "secp384r1";

    public const string nwkfq = "secp521r1";

    public const string ihmhx = "curve25519";

    public const string hapyj = "x25519";

    public const string ikklb = "ed25519";
}
