namespace axqwa;

using System.IO;
using global::Rebex;
using global::Rebex.Net;
using global::Rebex.Security.Cryptography;

/// <summary>
/// Implements Diffie-Hellman key exchange using a pre-defined group.
/// </summary>
/// <remarks>
/// Source: RFC 4253 (http://www.ietf.org/rfc/rfc4253.txt)
/// </remarks>
internal class DiffieHellmanGroupKeyExchange : cnmeo
{
    // prime size
    private readonly int primeSize;
    private readonly HashingAlgorithmId hashingAlgorithmId;

    // initializes a new instance of the class
    public DiffieHellmanGroupKeyExchange(int kexPrimeSize, string clientId, string serverId, HashingAlgorithmId hashingAlgorithm) : base(clientId, serverId)
    {
        primeSize = kexPrimeSize;
        hashingAlgorithmId = hashingAlgorithm;
    }

    // starts a key exchange process
    public override void pgaiq(global::Rebex.Net.SshSession p0, byte[] p1, byte[] p2, byte[] p3, byte[] p4, out ubfja p5, out byte[] p6, out SshPublicKey p7)
    {
        p0.dlmzd(LogLevel.Info, "Negotiating key using '{0}'.", fegzv);

        byte[] _e, _n, _q, _s;
        byte[] _k;

        // create client's value.
        using (var algorithm = new AsymmetricKeyAlgorithm())
        {
            // primeSize alone selects which predefined group's parameters are imported.
            var p = omfvi.kkivx(primeSize);

            // set parameters as key
            algorithm.ImportKey(p);

            // log prime size
            var minKeySize = p0.Parameters.dpyyo();
            var length = algorithm.KeySize;

            p0.dlmzd(LogLevel.Info, "Using {0}-bit Diffie-Hellman prime (minimum allowed size is {1} bits).", length, minKeySize);

            // get client's value.
            _e = vetxa.zqauj(algorithm.fwqyr());

            // send:
            // byte      SSH_MSG_KEXDH_INIT
            // mpint     e
            var message = new zctbm(_e);
            p0.oxtaw(message, true);

            // read encoded parameters.
            byte[] s = p0.hwsco(glgek.dcdbo);
            var d = new emydy(s, 0, s.Length, EncodingTools.ASCII);

            _s = d.gwtmp();
            _n = d.gcuxz();
            _q = d.lzscm();

            // k = f^x mod p
            var y = vetxa.zqauj(algorithm.kdkza(_q));

            // get result as MPINT
            _k = y;

            // shared secret with the hashing algorithm
            p5 = new cerxr(hashingAlgorithmId, _k);
        }

        ruzkk(p0);

        // create the hash
        var ms = new MemoryStream();
        // Order is p1 to p4, host key _n, client value _e, server value _q; it must match the
        // server's hash or the host key signature check fails.
        cnmeo.jnmvs(ms, p1);
        cnmeo.jnmvs(ms, p2);
        cnmeo.jnmvs(ms, p3);
        cnmeo.jnmvs(ms, p4);
        cnmeo.jnmvs(ms, _n);
        cnmeo.jnmvs(ms, _e);
        cnmeo.jnmvs(ms, _q);
        // K is not written to the stream; p5 carries it along with the negotiated hash algorithm.
        p6 = p5.imjih(ms.ToArray(), null);

        // get server's key
        bojky(_n, p6, _s, out p7);
    }
}
