/*
 * Converts between byte arrays and PublicKeyInfo in both directions.
 */
using Rebex.Security.Cryptography.Pkcs;

namespace xaaom;

internal interface lvuvl
{
    PublicKeyInfo qwtpk(byte[] data);

    byte[] vhxmn(PublicKeyInfo key);
}
