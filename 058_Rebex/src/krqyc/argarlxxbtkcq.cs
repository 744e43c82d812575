namespace krqyc
{
using System;
using System.Linq;
    using System.Diagnostics;

    using Rebex.Security.Cryptography;
    using Rebex.SftpServer.Config;

    /// <summary>
    /// Represents a set of cryptographic parameters of a password hash.
    /// </summary>
    public class HashingParameters
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly byte[] hash;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly HashingAlgorithmId algorithmId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly byte[] salt;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly SaltOrder order;

        /// <summary>
        /// Constructs the <see cref="HashingParameters"/> class.
        /// </summary>
        /// <param name="hashValue">Encoded password hash.</param>
        /// <param name="algorithmId">Hashing algorithm identifier.</param>
        /// <param name="salt">A non-secret random value that is mixed with the password before hashing.</param>
        /// <param name="saltOrder">Represents the position of the salt relative to the password in the concatenated data.</param>
        public HashingParameters(byte[] hashValue, HashingAlgorithmId algorithmId, byte[] salt, SaltOrder saltOrder)
        {
            // Hash and salt must be non-null. Empty arrays are accepted, and the arrays are kept
            // without copying, so changing them later changes this instance.
            this.hash = hashValue ?? throw new ArgumentNullException(nameof(hashValue));
            this.algorithmId = algorithmId;
            this.salt = salt ?? throw new ArgumentNullException(nameof(salt));
            this.order = saltOrder;
        }

        /// <summary>
        /// Encoded password hash.
        /// </summary>
        public byte[] Hash => this.hash;

        /// <summary>
        /// Hashing algorithm identifier.
        /// </summary>
        public HashingAlgorithmId Algorithm => this.algorithmId;

        /// <summary>
        /// A non-secret random value that is mixed with the password before hashing.
        /// </summary>
        public byte[] Salt => this.salt;

        /// <summary>
        /// Represents the position of the salt relative to the password in the concatenated data.
        /// </summary>
        public SaltOrder Order => this.order;
    }

    /// <summary>
    /// Represents utilities for hashing and hash verification.
    /// </summary>
    public static partial class Hashing
    {
        /// <summary>
        /// Only algorithms in this list survive Decode; a name that parses as an enum value but is
        /// not listed is rejected.
        /// </summary>
        public static readonly HashingAlgorithmId[] AllowedHashingAlgorithms;

        /// <summary>
        /// Parses encoded password hash and convert it to <see cref="HashingParameters"/> structure.
        /// </summary>
        /// <param name="str">Encoded hash.</param>
        /// <returns>Hashing parameters.</returns>
        public static HashingParameters Decode(string str)
        {
            // Null, empty and whitespace-only input all throw ArgumentNullException.
            if (string.IsNullOrWhiteSpace(str))
            {
                throw new ArgumentNullException(nameof(str));
            }

            // The format is algo$salt$hash with an optional fourth $order field. For example,
            // "SHA256$c2FsdA==$aGFzaA==$1" gives salt bytes from part 1, hash bytes from part 2,
            // and order 1.
            string[] part = str.Split('$');
            if (part.Length is not (3 or 4))
            {
                throw new ArgumentException(@"Invalid hash format. Correct format is ""algo$saltedHash$salt[$saltOrder]""");
            }

            // A missing order field means SaltOrder value 0. A non-numeric order makes int.Parse
            // throw, and invalid Base64 makes Convert throw FormatException.
            return
                new HashingParameters(
                    Convert.FromBase64String(part[2]),
                    parseAlgorithm(part[0]),
                    Convert.FromBase64String(part[1]),
                    (SaltOrder)(part.Length == 4 ? int.Parse(part[3]) : 0));
        }

        /// <summary>
        /// Encodes <see cref="HashingParameters"/> to string.
        /// </summary>
        /// <param name="hashingParameters">Hashing parameters.</param>
        /// <returns>Encoded hash string.</returns>
        public static string Encode(HashingParameters hashingParameters)
        {
            if (hashingParameters == null)
            {
                throw new ArgumentNullException(nameof(hashingParameters));
            }

            // Output always has four fields, with the order written as an int, so Decode reads it
            // back unchanged. The algorithm is written by enum name, which parseAlgorithm accepts
            // case-insensitively.
            return $"{hashingParameters.Algorithm}${Convert.ToBase64String(hashingParameters.Salt)}${Convert.ToBase64String(hashingParameters.Hash)}${(int)hashingParameters.Order}";
        }

        private static HashingAlgorithmId parseAlgorithm(string algorithm)
        {
            // Numeric strings also parse through Enum.TryParse, so "3" is accepted if it matches a
            // listed value.
            if (!Enum.TryParse(algorithm, ignoreCase: true, out HashingAlgorithmId result))
            {
                throw new ArgumentException(@$"Unsupported hashing algorithm: ""{algorithm}""");
            }

            if (!AllowedHashingAlgorithms.Contains(result))
            {
                throw new NotSupportedException($@"Unsupported hashing algorithm: ""{result}""");
            }

            return result;
        }
    }
}
