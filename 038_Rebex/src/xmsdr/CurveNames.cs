/*
 * Lowercase curve name strings. Some curves have two spellings, such as nistp256 and secp256r1,
 * and because the strings differ an exact string comparison matches only one spelling. Curve25519,
 * x25519 and ed25519 are also three separate values.
 */
namespace xmsdr
{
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
        public const string Secp256R1 = "secp256r1";
        public const string Secp384R1 = "secp384r1";
        public const string Secp521R1 = "secp521r1";
        public const string Curve25519 = "curve25519";
        public const string X25519 = "x25519";
        public const string Ed25519 = "ed25519";
    }
}
