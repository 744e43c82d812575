/*
 * A named source that gives an SshPrivateKey through GetPrivateKey and a string through yqdhr.
 */
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace ityul
{
    internal interface IPrivateKeySource
    {
        string Name { get; }
        string yqdhr();
        SshPrivateKey GetPrivateKey();
    }
}
