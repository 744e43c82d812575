/*
 * Declares numeric identifiers for algorithm and key kinds, and pins the default hashing and
 * symmetric algorithms to members of the Rebex cryptography enumerations.
 */
using Rebex.Security.Cryptography;

namespace idwzl {
    /// <summary>
    /// Values run from 1 to 27 without gaps and there is no zero member, so default(AlgorithmKind)
    /// is 0 and matches no name.
    /// </summary>
    internal enum AlgorithmKind : int {
        Algorithm1 = 1,
        Algorithm2 = 2,
        Algorithm3 = 3,
        Algorithm4 = 4,
        Algorithm5 = 5,
        Algorithm6 = 6,
        Algorithm7 = 7,
        Algorithm8 = 8,
        Algorithm9 = 9,
        Algorithm10 = 10,
        Algorithm11 = 11,
        Algorithm12 = 12,
        Algorithm13 = 13,
        Algorithm14 = 14,
        Algorithm15 = 15,
        Algorithm16 = 16,
        Algorithm17 = 17,
        Algorithm18 = 18,
        Algorithm19 = 19,
        Algorithm20 = 20,
        Algorithm21 = 21,
        Algorithm22 = 22,
        Algorithm23 = 23,
        Algorithm24 = 24,
        Algorithm25 = 25,
        Algorithm26 = 26,
        Algorithm27 = 27
    }

    internal enum KeyKind : int {
        Kind1 = 1,
        Kind2 = 2,
        Kind3 = 3,
        Kind4 = 4,
        Kind6 = 6,
        Kind7 = 7,
        Kind8 = 8,
        Kind9 = 9,
        Kind10 = 10,
        Kind11 = 11,
        Kind14 = 14,
        Kind15 = 15,
        /// <summary>
        /// Shares the value 4 with Kind4, so the two names compare equal, a switch cannot have case
        /// labels for both, and ToString may print either. Values 5, 12 and 13 have no name.
        /// </summary>
        Kind4Alternate = 4
    }

    internal static class DefaultHashing {
        public const HashingAlgorithmId Algorithm = HashingAlgorithmId.Blake2b512;
    }

    internal static class DefaultSymmetric {
        public const SymmetricKeyAlgorithmId Algorithm = SymmetricKeyAlgorithmId.Kuznyechik;
    }
}
