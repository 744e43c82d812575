/*
 * Contract for a named source that supplies an SSH private key.
 */
using Rebex.Net;

namespace jmfbx
{
    internal interface IPrivateKeySource
    {
        string Name { get; }
        string ljdgh();
        SshPrivateKey GetPrivateKey();
    }
}
