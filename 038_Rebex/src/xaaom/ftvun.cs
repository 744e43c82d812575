/*
 * Produces baojx descriptors with no input, from a PrivateKeyInfo, or from a PublicKeyInfo.
 */
using Rebex.Security.Cryptography.Pkcs;

namespace xaaom;

internal interface ftvun
{
    baojx fpemf();

    baojx cxtva(PrivateKeyInfo key);

    baojx gzrhz(PublicKeyInfo key);
}
