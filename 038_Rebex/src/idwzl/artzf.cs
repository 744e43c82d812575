namespace idwzl {
/// <summary>
/// Provides algorithm name constants.
/// </summary>
internal static class artzf {
    /// <summary>
    /// Prefix of all elliptic curve signature method names.
    /// </summary>
    public const string fytbf = "ecdsa-";

    /// <summary>
    /// SSH elliptic curve signature (ECDSA) method ID for the NIST P-256 curve (secp256r1),
    /// hash algorithm is SHA-256.
    /// </summary>
    public const string dcobd = fytbf + "sha2-nistp256";

    /// <summary>
    /// SSH elliptic curve signature (ECDSA) method ID for the NIST P-384 curve (secp384r1),
    /// hash algorithm is SHA-384.
    /// </summary>
    public const string pcuzz = fytbf + "sha2-nistp384";

    /// <summary>
    /// SSH elliptic curve signature (ECDSA) method ID for the NIST P-521 curve (secp521r1),
    /// hash algorithm is SHA-512.
    /// </summary>
    public const string fjhva = fytbf + "sha2-nistp521";

    /// <summary>
    /// SSH elliptic curve signature (ECDSA) method ID for the Brainpool P256r1 curve.
    /// </summary>
    public const string uptbg = fytbf + "sha2-brainpoolp256r1";

    /// <summary>
    /// SSH elliptic curve signature (ECDSA) method ID for the Brainpool P384r1 curve.
    /// </summary>
    public const string ejdif = fytbf + "sha2-brainpoolp384r1";

    /// <summary>
    /// SSH elliptic curve signature (ECDSA) method ID for the Brainpool P512r1 curve.
    /// </summary>
    public const string mmclo = fytbf + "sha2-brainpoolp512r1";

    /// <summary>
    /// SSH elliptic curve signature (ECDSA) method ID for the secp256k1 curve.
    /// </summary>
    public const string mnift = fytbf + "sha2-secp256k1";

    /// <summary>
    /// SSH elliptic curve signature (ECDSA) method ID for the curve with OID 1.3.132.0.10.
    /// </summary>
    public const string smaly = fytbf + "sha2-1.3.132.0.10";

    /// <summary>
    /// SSH elliptic curve signature method ID for Curve25519.
    /// </summary>
    public const string nlxps = fytbf + "sha2-curve25519";

    /// <summary>
    /// Prefix of all elliptic curve key exchange method names.
    /// </summary>
    public const string wogbb = "ecdh-";

    /// <summary>
    /// SSH elliptic curve key exchange (ECDH) method ID for the NIST P-256 curve (secp256r1).
    /// </summary>
    public const string gfcdo = wogbb + "sha2-nistp256";

    /// <summary>
    /// SSH elliptic curve key exchange (ECDH) method ID for the NIST P-384 curve (secp384r1).
    /// </summary>
    public const string hqufk = wogbb + "sha2-nistp384";

    /// <summary>
    /// SSH elliptic curve key exchange (ECDH) method ID for the NIST P-521 curve (secp521r1).
    /// </summary>
    public const string atwuk = wogbb + "sha2-nistp521";

    /// <summary>
    /// SSH elliptic curve key exchange (ECDH) method ID for the Brainpool P256r1 curve.
    /// </summary>
    public const string jjczd = wogbb + "sha2-brainpoolp256r1";

    /// <summary>
    /// SSH elliptic curve key exchange (ECDH) method ID for the Brainpool P384r1 curve.
    /// </summary>
    public const string eetpd = wogbb + "sha2-brainpoolp384r1";

    /// <summary>
    /// SSH elliptic curve key exchange (ECDH) method ID for the Brainpool P512r1 curve.
    /// </summary>
    public const string jnttz = wogbb + "sha2-brainpoolp512r1";

    /// <summary>
    /// SSH elliptic curve key exchange (ECDH) method ID for the secp256k1 curve.
    /// </summary>
    public const string gyfrx = wogbb + "sha2-secp256k1";

    /// <summary>
    /// SSH elliptic curve key exchange (ECDH) method ID for the curve with OID 1.3.132.0.10.
    /// </summary>
    public const string cvffr = wogbb + "sha2-1.3.132.0.10";

    /// <summary>
    /// SSH elliptic curve key exchange (ECDH) method ID for Curve25519.
    /// </summary>
    public const string ijzaf = wogbb + "sha2-curve25519";

    /// <summary>
    /// Represents Ed25519 asymmetric key algorithm.
    /// </summary>
    public const string cerbu = "ssh-ed25519";

    /// <summary>
    /// Represents Curve25519 key agreement algorithm.
    /// </summary>
    public const string qanfk = "curve25519-sha256";

    /// <summary>
    /// Represents SSH signature method DSA.
    /// </summary>
    public const string cnyci = "ssh-dss";

    /// <summary>
    /// Represents SSH signature method RSA.
    /// </summary>
    public const string tgovq = "ssh-rsa";

    /// <summary>
    /// Represents EdDSA on the Ed25519 curve with SHA-512.
    /// </summary>
    public const string mquem = "ed25519-sha512";

    /// <summary>
    /// Represents Rivest-Shamir-Adleman public key cryptosystem.
    /// </summary>
    public const string qpvvh = "rsa";

    /// <summary>
    /// Represents Digital Signature standard.
    /// </summary>
    public const string tixus = "dsa";

    /// <summary>
    /// Represents Diffie-Hellman key agreement protocol.
    /// </summary>
    public const string cqftj = "dh";

    /// <summary>
    /// Represents hash function MD5.
    /// </summary>
    public const string yyqti = "md5";

    /// <summary>
    /// Represents hash function SHA1.
    /// </summary>
    public const string bwwnj = "sha1";

    /// <summary>
    /// Represents hash function SHA2.
    /// </summary>
    public const string tmupy = "sha2";

    /// <summary>
    /// Represents hash function SHA-256.
    /// </summary>
    public const string tkpbt = "sha256";

    /// <summary>
    /// Represents hash function SHA-384.
    /// </summary>
    public const string zloii = "sha384";

    /// <summary>
    /// Represents hash function SHA-512.
    /// </summary>
    public const string iesfa = "sha512";

    /// <summary>
    /// Separator used when names are assembled from the parts defined here.
    /// </summary>
    public const string dxetk = "-";

    /// <summary>
    /// Name of X.509 certificate authentication with DSA signature.
    /// </summary>
    public const string fszto = "x509v3-sign-dss";

    /// <summary>
    /// Name of X.509 certificate authentication with RSA signature.
    /// </summary>
    public const string iwhey = "x509v3-sign-rsa";
}
}
