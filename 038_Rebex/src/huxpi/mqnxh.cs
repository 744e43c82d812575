/*
 * Converts an aoybw buffer plus a pid into a PrivateKeyInfo, and a PrivateKeyInfo plus a pid into
 * an icyvq.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace huxpi
{
    internal interface mqnxh
    {
        PrivateKeyInfo bkpwj(aoybw databuff, string pid);
        icyvq zwhrq(PrivateKeyInfo privateKeyInfo, string pid);
    }
}
