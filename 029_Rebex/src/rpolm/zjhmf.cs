using Rebex.Net;
using Rebex.Security.Certificates;
using Certificate = Rebex.Security.Certificates.Certificate;

namespace rpolm
{
    internal interface zjhmf
    {
        byte[] gqlkf(byte[] p0, string p1, bool p2);
        byte[] uwrtx();
        SshHostKeyAlgorithm zzpbd { get; }
        string KeyAlgorithmId { get; }
        int kfiwk { get; }
        Certificate rhvfn { get; }
        SshFingerprint ukkmf { get; }

        byte[] enopx(string p0);
        bool lcjqy { get; }
    }
}
