/*
 * SSH-style algorithm name strings: ECDSA and ECDH names per curve, Ed25519 and Curve25519, ML-KEM
 * and ML-DSA variants, composite ML-DSA names, DSS and RSA names, and short family and hash
 * tokens.
 */
namespace xaaom;

internal static class opwjd
{
    #region Algorithm Names.

    /// <summary>
    /// Prefix that every ecdsa name below begins with.
    /// </summary>
    public const string pbcbx = "ecdsa-";

    public const string tgiuh = "ecdsa-sha2-nistp256";

    public const string mhjgn = "ecdsa-sha2-nistp384";

    public const string qibar = "ecdsa-sha2-nistp521";

    public const string ajqpm = "ecdsa-sha2-brainpoolp256r1";

    public const string ntnqc = "ecdsa-sha2-brainpoolp384r1";

    public const string ctwuv = "ecdsa-sha2-brainpoolp512r1";

    public const string koqlj = "ecdsa-sha2-secp256k1";

    /// <summary>
    /// Names secp256k1 by its dotted identifier, the same string as lfngw.cyfyt, so it differs from
    /// koqlj although both denote one curve.
    /// </summary>
    public const string rkuig = "ecdsa-sha2-1.3.132.0.10";

    public const string jzxcg = "ecdsa-sha2-curve25519";

    /// <summary>
    /// Prefix that every ecdh name below begins with.
    /// </summary>
    public const string wdvbo = "ecdh-";

    public const string ifplk = "ecdh-sha2-nistp256";

    public const string rhquq = "ecdh-sha2-nistp384";

    public const string fzjra = "ecdh-sha2-nistp521";

    public const string smtfj = "ecdh-sha2-brainpoolp256r1";

    public const string qugrh = "ecdh-sha2-brainpoolp384r1";

    public const string dyzct = "ecdh-sha2-brainpoolp512r1";

    public const string tvlkm = "ecdh-sha2-secp256k1";

    /// <summary>
    /// Dotted-identifier form of the curve in tvlkm, as with rkuig.
    /// </summary>
    public const string soyjk = "ecdh-sha2-1.3.132.0.10";

    public const string dzsse = "ecdh-sha2-curve25519";

    public const string dhpcp = "ssh-ed25519";

    public const string txzcv = "curve25519-sha256";

    /// <summary>
    /// Family prefix of the three ML-KEM names that follow; beyuq spells those names in mixed case.
    /// </summary>
    public const string wacsw = "mlkem";

    public const string xmbad = "mlkem512";

    public const string dsnvq = "mlkem768";

    public const string ncmvc = "mlkem1024";

    /// <summary>
    /// Family prefix of the three ML-DSA names that follow.
    /// </summary>
    public const string lkbwn = "mldsa";

    public const string tlzre = "mldsa44";

    public const string cuiqx = "mldsa65";

    public const string yziai = "mldsa87";

    /// <summary>
    /// Mixed case, unlike the lowercase names around it, so an ordinal comparison against a
    /// lowercased string does not match.
    /// </summary>
    public const string zqrcc = "MLDSA44-Ed25519-SHA512";

    public const string uoncn = "MLDSA87-ECDSA-P384-SHA512";

    /// <summary>
    /// Forms with an ssh- prefix and a hyphen before the number, unlike the bare mldsa names above.
    /// </summary>
    public const string ekwwz = "ssh-mldsa-44";

    public const string ahobt = "ssh-mldsa-65";

    public const string abszz = "ssh-mldsa-87";

    public const string ezzoe = "ssh-mldsa44-ed25519";

    public const string eiqcn = "ssh-mldsa87-p384";

    public const string hczvr = "ssh-dss";

    public const string azjio = "ssh-rsa";

    public const string zvuon = "ed25519-sha512";

    public const string nkjon = "rsa";

    public const string grzcv = "dsa";

    public const string ereww = "dh";

    /// <summary>
    /// Bare hash tokens; sgzhw is the hyphen that separates parts in the composed names above.
    /// </summary>
    public const string kchra = "md5";

    public const string rzqyk = "sha1";

    public const string pscqk = "sha2";

    public const string tqicq = "sha256";

    public const string yqiwd = "sha384";

    public const string fsslb = "sha512";

    public const string sgzhw = "-";

    public const string cscza = "x509v3-sign-dss";

    public const string xyyxw = "x509v3-sign-rsa";

    #endregion
}
