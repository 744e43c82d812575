/*
 * Works out the size of a certificate list in its TLS encoding, and tests option flags on
 * TlsParameters.
 */
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Utils;

namespace Rebex.Net.Tls13.Utils
{
    internal static class TlsExtensions
    {
        public static int GetTlsVectorLength(this ArrayView<CertificateEntry> certificateEntries)
        {
            int totalSize = 0;

            foreach (CertificateEntry certificateEntry in certificateEntries)
            {
                ArrayView<byte> cert = certificateEntry.GetCertificateData();
                // Each entry adds a 3-byte certificate length, the certificate bytes, a 2-byte
                // extensions length and the extensions, so a 1000-byte certificate whose
                // extensions length is 0 adds 1005.
                totalSize += 3 + cert.Count + 2 + certificateEntry.GetExtensionsTlsVectorLength();
            }

            return totalSize;
        }

        public static bool IsSet(this TlsParameters parameters, TlsOptions option)
        {
            if (parameters == null) throw new System.ArgumentNullException(nameof(parameters));
            // Every bit of option must be set, so a combined flag is reported only when all of its
            // parts are present.
            return (parameters.Options & option) == option;
        }
    }
}
