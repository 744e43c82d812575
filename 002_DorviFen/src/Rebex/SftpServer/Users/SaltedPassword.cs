namespace Rebex.SftpServer.Users
{
    using System;
    using System.Diagnostics;
    using System.Text.RegularExpressions;
    using Rebex.SftpServer.Config;
    using Rebex.SftpServer.RemoteAdmin;
    using Rebex.Security.Cryptography;

    public class SaltedPassword
    {
        // parameters as entered by user
        public const string HINT_SALT_FIRST = "salt-first";
        public const string HINF_PWD_FIRST = "password-first";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly SaltOrder order;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly byte[] hash;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly byte[] salt;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly HashingAlgorithmId algorithm;

        /// <summary>
        /// Hash and salt arrays are stored as given and returned by the properties without copying.
        /// </summary>
        public SaltedPassword(SaltOrder saltOrder, byte[] hash, byte[] salt, HashingAlgorithmId alg)
        {
            this.order = saltOrder;
            this.hash = hash ?? throw new ArgumentNullException(nameof(hash));
            this.salt = salt ?? throw new ArgumentNullException(nameof(salt));
            this.algorithm = alg;
        }

        public SaltOrder SaltOrder
        {
            get
            {
                return this.order;
            }
        }

        public byte[] Hash
        {
            get
            {
                return this.hash;
            }
        }

        public byte[] Salt
        {
            get
            {
                return this.salt;
            }
        }

        public HashingAlgorithmId Algorithm
        {
            get
            {
                return this.algorithm;
            }
        }

        /// <summary>
        /// Returns null on success and a user-facing message on failure; saltedPassword is set only
        /// when null is returned. Input shape is "order:hash:salt", e.g. "salt-first:" followed by
        /// 40 hex chars, a colon and the salt hex, giving SHA1.
        /// </summary>
        public static string TryParse(string passwordHintOrSaltedHash, out SaltedPassword saltedPassword)
        {
            if (passwordHintOrSaltedHash is null)
            {
                throw new ArgumentNullException(nameof(passwordHintOrSaltedHash));
            }

            saltedPassword = null;

            // let's check whether the passed string contains hex or not,
            // just to be sure that we display a valid warning to the user.
            var match = _regex.Match(passwordHintOrSaltedHash);

            if (!match.Success)
            {
                return "Invalid string given. Password hint (for hashing) or Password-Salt-Hash (for verification) is expected";
            }

            // Group 1 is matched case-insensitively against the two hint constants; any other
            // prefix passes the regex but is reported here with a message.
            string orderHint = match.Groups[1].Value.ToLowerInvariant();
            if (orderHint != HINF_PWD_FIRST && orderHint != HINT_SALT_FIRST) return "Invalid order hint passed in a given Password-Salt-Hash (expected '" + HINT_SALT_FIRST + "' or '" + HINF_PWD_FIRST + "')";

            SaltOrder saltOrder = orderHint switch
            {
                HINF_PWD_FIRST => SaltOrder.PasswordThenSalt,
                HINT_SALT_FIRST => SaltOrder.SaltThenPassword,
                _ => throw new InvalidOperationException(),
            };

            // Hash and salt are decoded only after the prefix is known, so a bad prefix is reported
            // before any hex error.
            if (!HexParser.TryParseHexString(match.Groups[2].Value, out byte[] hash)) return "Invalid hexadecimal string passed as hash value in a given Password-Salt-Hash";
            if (!HexParser.TryParseHexString(match.Groups[3].Value, out byte[] salt)) return "Invalid hexadecimal string passed as salt value in a given Password-Salt-Hash";

            // The algorithm is inferred only from the decoded byte length, so a 64-hex-char
            // SHA-256 digest and any other 32-byte value map to the same algorithm.
            var alg = InferHashAlgorithmIdFromHashLength(hash);
            if (alg is null) return "Password-Salt-Hash algorithm cannot be inferred from hash length (arbitrary hash lengths are not supported)";

            saltedPassword = new SaltedPassword(saltOrder, hash, salt, alg.Value);
            return null;
        }

        /// <summary>
        /// Returns null for any length outside the six listed digest sizes; the caller turns that
        /// into an error message.
        /// </summary>
        private static HashingAlgorithmId? InferHashAlgorithmIdFromHashLength(byte[] hash)
        {
            return hash.Length switch
            {
                16 => HashingAlgorithmId.MD5, // 128b = 16 B = 32 hex chars
                20 => HashingAlgorithmId.SHA1, // 160b = 20 B = 40 hex chars
                28 => HashingAlgorithmId.SHA224, // 224b = 28 B = 56 hex chars
                32 => HashingAlgorithmId.SHA256, // 256b = 32 B = 64 hex chars
                48 => HashingAlgorithmId.SHA384, // 384b = 48 B = 96 hex chars
                64 => HashingAlgorithmId.SHA512, // 512b = 64 B = 128 hex chars
                _ => null,
            };
        }

        /// <summary>
        /// Anchored at both ends so stray text around the three colon-separated parts fails the
        /// match; the hex groups reject empty values.
        /// </summary>
        private static readonly Regex _regex = new Regex(
            @"^([^:]+):([0-9a-fA-F]+):([0-9a-fA-F]+)$",
            RegexOptions.Compiled | RegexOptions.IgnoreCase);
    }
}
