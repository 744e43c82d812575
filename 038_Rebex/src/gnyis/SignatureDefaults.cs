/*
 * The default signature format is Ieee1363, the fixed-length concatenated r and s encoding.
 */
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace gnyis
{
    internal static class SignatureDefaults
    {
        public const SignatureFormat DefaultFormat = SignatureFormat.Ieee1363;
    }
}
