/*
 * Converts stored password hashes to and from text of the form algorithm$salt$hash with an
 * optional fourth SaltOrder number. Parse and ToHashString are inverses, and both carry Base64
 * salt and hash, whose alphabet never contains '$'.
 */
using System;
using System.Linq;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config;

namespace Rebex.SftpServer.Security {
    public static class PasswordHashFormat {
        public static readonly HashingAlgorithmId[] SupportedAlgorithms = {
            HashingAlgorithmId.MD5, HashingAlgorithmId.SHA1, HashingAlgorithmId.SHA256, HashingAlgorithmId.SHA384,
            HashingAlgorithmId.SHA512
        };

        public static PasswordHash Parse(string password) {
            if (string.IsNullOrWhiteSpace(password)) throw new System.ArgumentNullException("passwordHash");
            var segments = password.Split('$');
            // Three segments are an older form without a salt order. For example,
            // "SHA256$c2FsdA==$aGFzaA==" parses with default(SaltOrder).
            if (segments.Length != 3 && segments.Length != 4)
                throw new System.ArgumentException("Invalid password hash.");

            return new PasswordHash(Convert.FromBase64String(segments[2]), ParseHashAlgorithm(segments[0]),
                Convert.FromBase64String(segments[1]), segments.Length == 4 ? (SaltOrder) int.Parse(segments[3]) : default);
        }

        /// <summary>
        /// Always writes all four segments, so Parse reads back the same salt order.
        /// </summary>
        public static string ToHashString(PasswordHash passwordHash) {
            if (passwordHash == null) throw new System.ArgumentNullException(nameof(passwordHash));
            return $"{passwordHash.Algorithm}${Convert.ToBase64String(passwordHash.Salt)}${Convert.ToBase64String(passwordHash.Hash)}${(int) passwordHash.SaltOrder}";
        }

        private static HashingAlgorithmId ParseHashAlgorithm(string type) {
            // Matching ignores case, so "sha256" gives SHA256. An unknown name raises
            // ArgumentException, while a known but unlisted algorithm raises
            // NotSupportedException.
            if (!Enum.TryParse(type, true, out HashingAlgorithmId algorithm))
                throw new ArgumentException("Hash algorithm '" + type + "' is not supported.");
            if (!SupportedAlgorithms.Contains(algorithm)) throw new NotSupportedException($"Hash algorithm '{algorithm}' is not supported.");
            return algorithm;
        }
    }
}
