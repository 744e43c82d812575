/*
 * Masks overlap: PasswordOrCertificates is Password|Certificates (3), and Reserved7 and Reserved15
 * include those bits.
 */
using System;

namespace gdcso
{
    [Flags]
    enum StrongEncryptionFlags : int
    {
        Password = 1,
        Certificates = 2,
        PasswordOrCertificates = 3,
        Reserved7 = 7,
        Reserved15 = 15,
        NonOaepKeyWrapping = 256,
        Reserved16384 = 16384
    }
}
