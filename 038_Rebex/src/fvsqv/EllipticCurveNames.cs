/*
 * Defines fixed lowercase string identifiers for elliptic curves, plus a "none" value. Only
 * constants are declared, so any lookup or comparison against them happens in the calling code.
 */
using fhsze.zdogf;
using fhsze.zhime.zafwy;
using fhsze.zhime.zdslo;
using Rebex;
using Rebex.IO.Certificates;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace fvsqv
{
    /// <summary>
    /// Every member is a compile-time const, so the values are copied into each assembly that
    /// references them.
    /// </summary>
    internal static class EllipticCurveNames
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
        /// Secp256R1 and NistP256 are separate strings, so an ordinal comparison treats "secp256r1"
        /// and "nistp256" as different values.
        /// </summary>
        public const string Secp256R1 = "secp256r1";
        public const string Secp384R1 = "secp384r1";
        public const string Secp521R1 = "secp521r1";
        public const string Curve25519 = "curve25519";
        public const string X25519 = "x25519";
        public const string Ed25519 = "ed25519";
    }

}
