/*
 * Exposes a name, a string from wfgkm and an SshPrivateKey.
 */
using Rebex.Net;

namespace rpolm
{
    internal interface IPrivateKeySource
    {
        string Name { get; }
        string wfgkm();
        SshPrivateKey GetPrivateKey();
    }
}
