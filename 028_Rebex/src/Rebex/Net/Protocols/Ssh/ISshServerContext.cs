/*
 * Server setup source: an algorithm provider plus an authenticator created for each connection.
 */
using Rebex.Security.Cryptography;

namespace Rebex.Net.Protocols.Ssh
{
    internal interface ISshServerContext
    {
        IAlgorithmProvider GetAlgorithms();
        IAuthenticator CreateAuthenticator(ISshConnection connection);
    }
}
