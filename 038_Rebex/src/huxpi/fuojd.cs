/*
 * Contract that presents one key as CspParameters, as a PublicKeyInfo, and as a PrivateKeyInfo
 * through ahnsi, which takes an includePrivate flag.
 */
using System.Security.Cryptography;
using RebexEncoding = Rebex.EncodingTools;

namespace huxpi
{
    using System.Security.Cryptography;
    using Rebex;
    using Rebex.Security.Cryptography.Pkcs;
    using RebexEncoding = Rebex.EncodingTools;

    internal interface fuojd
    {
        System.Security.Cryptography.CspParameters ntxbg();
        Rebex.Security.Cryptography.Pkcs.PublicKeyInfo lkkmo();
        Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo ahnsi(bool includePrivate);
    }
}
