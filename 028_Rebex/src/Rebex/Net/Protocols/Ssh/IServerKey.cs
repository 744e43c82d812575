/*
 * Named server key that gives its fingerprint and private key.
 */
namespace Rebex.Net.Protocols.Ssh
{
    internal interface IServerKey
    {
        string Name { get; }
        string GetFingerprint();
        SshPrivateKey GetPrivateKey();
    }
}
