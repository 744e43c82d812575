/*
 * Fixes the default signature format as a const, so its value is compiled into each caller.
 */
using Rebex.Security.Cryptography;

namespace idwzl {
    internal static class DefaultSignature {
        public const SignatureFormat Format = SignatureFormat.Rfc5758;
    }
}
