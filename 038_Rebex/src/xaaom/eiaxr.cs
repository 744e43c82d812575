/*
 * Contract that pairs a PKCS algorithm identifier with a byte-array-to-byte-array operation.
 */
using Rebex.Security.Cryptography.Pkcs;

namespace xaaom;

internal interface eiaxr
{
    AlgorithmIdentifier nwbiq { get; }

    byte[] luzsh(byte[] p0);
}
