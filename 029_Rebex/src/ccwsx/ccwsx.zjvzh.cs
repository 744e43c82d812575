/*
 * Declares a source that exposes a name, a description and an SSH private key.
 */
namespace ccwsx
{
    internal interface IPrivateKeyProvider
    {
        string Name { get; }
        string GetDescription();
        Rebex.Net.SshPrivateKey GetPrivateKey();
    }
}
