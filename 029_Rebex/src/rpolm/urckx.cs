using Rebex.Net;

namespace rpolm
{
    internal interface urckx
    {
        string xepxq { get; }
        string wfgkm();
        SshPrivateKey pstok();
    }
}
