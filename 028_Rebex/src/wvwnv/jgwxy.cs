/*
 * Contract exposing a string property, a string-returning method and an SshPrivateKey.
 */
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace wvwnv
{
    internal interface jgwxy
    {
        string ziljd { get; }
        string juylw();
        SshPrivateKey dcttf();
    }
}
