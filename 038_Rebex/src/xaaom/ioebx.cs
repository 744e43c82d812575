/*
 * Key source contract returning CSP parameters, public key info, and private key info chosen by a
 * boolean.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace xaaom;

internal interface ioebx
{
    CspParameters vqhmv();

    PublicKeyInfo flszs();

    PrivateKeyInfo ywmwu(bool p0);
}
