/*
 * Named source of an SSH private key with a textual description.
 */
using Rebex.Net;

namespace gnyis;

interface IPrivateKeyProvider
{
    string Name { get; }
    string GetDescription();
    SshPrivateKey GetPrivateKey();
}
