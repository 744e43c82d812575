/*
 * Exposes a SignatureFormat value obtained by casting a raw integer.
 */
namespace swhhl {
    internal static class ExtraSignatureFormats {
        public const Rebex.Security.Cryptography.SignatureFormat AdditionalFormat = (Rebex.Security.Cryptography.SignatureFormat)3;

    }
}
