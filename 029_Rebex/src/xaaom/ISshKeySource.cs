/*
 * Named source of an SSH private key and its comment.
 */
using Rebex.Net;

using xaaom;

namespace xaaom
{
    internal interface ISshKeySource
    {
        string KeyName { get; }

        string GetComment();

        SshPrivateKey GetPrivateKey();
    }
}
