/*
 * Supplies an SSH private key together with its name and passphrase.
 */
namespace snsrg
{
using Rebex.Net;

internal interface IPrivateKeySource
{
string KeyName { get; }

string GetPassphrase();

SshPrivateKey GetPrivateKey();
}
}
