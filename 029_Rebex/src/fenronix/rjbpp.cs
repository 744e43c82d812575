using Rebex.Net;
using Rebex.Security.Certificates;
using Certificate = Rebex.Security.Certificates.Certificate;
using Rebex.Security.Cryptography;

namespace fenronix
{
    internal interface rjbpp
    {
        byte[] ebgfj(byte[] familySpecificData, string encoding, bool ascii);

        byte[] grufw();

        SshHostKeyAlgorithm klpcj { get; }

        string KeyAlgorithmId { get; }

        int quozk { get; }

        Certificate hqbze { get; }

        SshFingerprint jqkkh { get; }

        byte[] ldxvl(string socketOptionId);

        bool jdtrw { get; }
    }
}
