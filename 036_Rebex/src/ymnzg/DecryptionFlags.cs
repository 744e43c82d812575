/*
 * Flag values describing what decryption needs and how keys are wrapped.
 */
using System;

namespace ymnzg
{
    [Flags]
    internal enum DecryptionFlags : int
    {
        PasswordRequired = 1,
        CertificatesOnly = 2,
        /// <summary>
        /// Equals PasswordRequired | CertificatesOnly, so both bits are set.
        /// </summary>
        PasswordOrCertificate = 3,
        CertificateReserved7 = 7,
        CertificateReserved15 = 15,
        NonOaepKeyWrapping = 256,
        ReservedHigh = 16384,
    }
}
