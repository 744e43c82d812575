/*
 * Dotted object identifier strings for standard ciphers, hashes, signatures, curves,
 * password-based schemes, content types and one certificate extension. Some identifiers appear
 * under two names, so either name matches the same string.
 */
namespace xaaom;

internal static class lfngw
{
    /// <summary>
    /// Triple-DES CBC, followed by DES-CBC, RC2-CBC and RC4.
    /// </summary>
    public const string kpxym = "1.2.840.113549.3.7";

    public const string wiyiw = "1.3.14.3.2.7";

    public const string dvqwp = "1.2.840.113549.3.2";

    public const string fcrsb = "1.2.840.113549.3.4";

    /// <summary>
    /// DSA key, then DSA with SHA-1 signature.
    /// </summary>
    public const string ryhgm = "1.2.840.10040.4.1";

    public const string gdvxm = "1.2.840.10040.4.3";

    /// <summary>
    /// MD4 and MD5, then HMAC with SHA-1, SHA-224, SHA-256, SHA-384 and SHA-512.
    /// </summary>
    public const string occqh = "1.2.840.113549.2.4";

    public const string ypuoo = "1.2.840.113549.2.5";

    public const string iwozn = "1.3.14.3.2.26";

    public const string mkxze = "1.2.840.113549.2.7";

    public const string mlvax = "1.2.840.113549.2.8";

    public const string ogviz = "1.2.840.113549.2.9";

    public const string aoaqz = "1.2.840.113549.2.10";

    public const string aadxi = "1.2.840.113549.2.11";

    /// <summary>
    /// SHA-224, followed by SHA-256, SHA-384 and SHA-512.
    /// </summary>
    public const string ljjqg = "2.16.840.1.101.3.4.2.4";

    public const string qvodm = "2.16.840.1.101.3.4.2.1";

    public const string efjfz = "2.16.840.1.101.3.4.2.2";

    public const string zdimj = "2.16.840.1.101.3.4.2.3";

    public const string puobt = "1.3.6.1.4.1.51682.42.1";

    public const string ptevx = "1.3.6.1.4.1.51682.84.1";

    public const string slmfy = "1.3.6.1.4.1.51682.84.2";

    /// <summary>
    /// RSA encryption, then RSA signatures with MD2, MD4, MD5 and SHA-1, then RSASSA-PSS and
    /// RSAES-OAEP.
    /// </summary>
    public const string hcilw = "1.2.840.113549.1.1.1";

    public const string qbtro = "1.2.840.113549.1.1.2";

    public const string ndngv = "1.2.840.113549.1.1.3";

    public const string xaoty = "1.2.840.113549.1.1.4";

    public const string kjidj = "1.2.840.113549.1.1.5";

    public const string lrujc = "1.2.840.113549.1.1.10";

    public const string ybdjm = "1.2.840.113549.1.1.7";

    public const string nbepy = "1.3.6.1.5.5.7.6.30";

    public const string lkwcs = "1.3.6.1.5.5.7.6.31";

    /// <summary>
    /// RSA signatures with SHA-256, SHA-384, SHA-512 and SHA-224.
    /// </summary>
    public const string struu = "1.2.840.113549.1.1.11";

    public const string yuvdv = "1.2.840.113549.1.1.12";

    public const string adcet = "1.2.840.113549.1.1.13";

    public const string kbfid = "1.2.840.113549.1.1.14";

    public const string oqvhf = "1.3.6.1.4.1.11591.15.1";

    /// <summary>
    /// X25519 key agreement, then Ed25519 and Ed448.
    /// </summary>
    public const string bmwau = "1.3.101.110";

    public const string jsler = "1.3.101.112";

    public const string mvqwy = "1.3.101.113";

    /// <summary>
    /// ECDSA with SHA-1, then with SHA-224, SHA-256, SHA-384 and SHA-512.
    /// </summary>
    public const string vzcym = "1.2.840.10045.4.1";

    public const string ewaqu = "1.2.840.10045.4.3.1";

    public const string ceksf = "1.2.840.10045.4.3.2";

    public const string zpkfa = "1.2.840.10045.4.3.3";

    public const string jpdok = "1.2.840.10045.4.3.4";

    public const string aeuwg = "1.3.6.1.5.5.7.6.32";

    public const string vlofn = "1.3.6.1.5.5.7.6.33";

    /// <summary>
    /// Elliptic-curve public key type.
    /// </summary>
    public const string homme = "1.2.840.10045.2.1";

    /// <summary>
    /// AES-128, AES-192 and AES-256 in CBC mode, then the same three key sizes in GCM mode.
    /// </summary>
    public const string lbmsw = "2.16.840.1.101.3.4.1.2";

    public const string drbom = "2.16.840.1.101.3.4.1.22";

    public const string eflya = "2.16.840.1.101.3.4.1.42";

    public const string jydit = "2.16.840.1.101.3.4.1.6";

    public const string qzuwe = "2.16.840.1.101.3.4.1.26";

    public const string hopzw = "2.16.840.1.101.3.4.1.46";

    /// <summary>
    /// AEAD ChaCha20-Poly1305 content encryption.
    /// </summary>
    public const string yfhni = "1.2.840.113549.1.9.16.3.18";

    public const string xscab = "1.3.6.1.4.1.25258.3.3";

    public const string uevhc = "1.3.6.1.4.1.25258.3.2.5";

    public const string mhpjs = "1.3.6.1.4.1.25258.3.102";

    public const string fxklz = "1.3.6.1.4.1.3029.1.1.1";

    public const string zxrfo = "1.3.6.1.4.1.3029.1.1.2";

    public const string fpbwt = "1.3.6.1.4.1.3029.1.1.3";

    public const string bddzp = "1.3.6.1.4.1.3029.1.1.4";

    /// <summary>
    /// ML-KEM-512, ML-KEM-768 and ML-KEM-1024.
    /// </summary>
    public const string pzcio = "2.16.840.1.101.3.4.4.1";

    public const string fabby = "2.16.840.1.101.3.4.4.2";

    public const string zgwpi = "2.16.840.1.101.3.4.4.3";

    /// <summary>
    /// ML-DSA-44, ML-DSA-65 and ML-DSA-87.
    /// </summary>
    public const string oweeu = "2.16.840.1.101.3.4.3.17";

    public const string lkkka = "2.16.840.1.101.3.4.3.18";

    public const string kbesz = "2.16.840.1.101.3.4.3.19";

    public const string eicwy = "1.3.6.1.5.5.7.6.39";

    public const string uwokh = "1.3.6.1.5.5.7.6.49";

    /// <summary>
    /// Curves P-256, P-384 and P-521, then brainpoolP256r1, brainpoolP384r1 and brainpoolP512r1,
    /// then secp256k1.
    /// </summary>
    public const string qouoo = "1.2.840.10045.3.1.7";

    public const string qcivt = "1.3.132.0.34";

    public const string tafst = "1.3.132.0.35";

    public const string ospch = "1.3.36.3.3.2.8.1.1.7";

    public const string xsfyh = "1.3.36.3.3.2.8.1.1.11";

    public const string wathc = "1.3.36.3.3.2.8.1.1.13";

    public const string cyfyt = "1.3.132.0.10";

    /// <summary>
    /// The same P-256, P-384 and P-521 strings as qouoo, qcivt and tafst, under second names.
    /// </summary>
    public const string emqlc = "1.2.840.10045.3.1.7";

    public const string jqqer = "1.3.132.0.34";

    public const string zmwfw = "1.3.132.0.35";

    /// <summary>
    /// MGF1 mask generation, then the OAEP pSpecified label source.
    /// </summary>
    public const string fuyjr = "1.2.840.113549.1.1.8";

    public const string zfayr = "1.2.840.113549.1.1.9";

    /// <summary>
    /// PKCS #9 content-type attribute.
    /// </summary>
    public const string ecuna = "1.2.840.113549.1.9.3";

    /// <summary>
    /// Timestamp token info content type.
    /// </summary>
    public const string qxokd = "1.2.840.113549.1.9.16.1.4";

    /// <summary>
    /// Password-based encryption with MD5 and DES, MD5 and RC2, SHA-1 and DES, and SHA-1 and RC2.
    /// </summary>
    public const string nskpf = "1.2.840.113549.1.5.3";

    public const string ntgrx = "1.2.840.113549.1.5.6";

    public const string pcvzf = "1.2.840.113549.1.5.10";

    public const string dwtmj = "1.2.840.113549.1.5.11";

    /// <summary>
    /// PKCS #12 password-based schemes with SHA-1: 128-bit and 40-bit RC4, 128-bit and 40-bit RC2,
    /// then three-key and two-key triple DES.
    /// </summary>
    public const string ijsyf = "1.2.840.113549.1.12.1.1";

    public const string yvymu = "1.2.840.113549.1.12.1.2";

    public const string qqywb = "1.2.840.113549.1.12.1.5";

    public const string kdbpt = "1.2.840.113549.1.12.1.6";

    public const string ivtio = "1.2.840.113549.1.12.1.3";

    public const string vbseo = "1.2.840.113549.1.12.1.4";

    /// <summary>
    /// Extended key usage certificate extension.
    /// </summary>
    public const string huiia = "2.5.29.37";
}
