/*
 * Supplies a named SSH private key and its passphrase string.
 */
namespace tomjb;

internal interface IPrivateKeyProvider
{
    string Name { get; }
    string GetPassphrase();
    Rebex.Net.SshPrivateKey GetKey();
}
