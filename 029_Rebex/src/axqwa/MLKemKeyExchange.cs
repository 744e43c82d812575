namespace axqwa;

using System;
using System.IO;
using global::Rebex;
using global::Rebex.Net;
using global::Rebex.Security.Cryptography;

/// <summary>
/// Implements post-quantum ML-KEM key exchange.
/// </summary>
/// <remarks>
/// Source: https://datatracker.ietf.org/doc/draft-ietf-sshm-mlkem-hybrid-kex/
/// </remarks>
internal class MLKemKeyExchange : cnmeo
{
    // OID for hybrid KEM algorithms
    readonly string hybridOid;

    // key identifier for the ML-KEM algorithm
    readonly string kemKeyId;
    readonly HashingAlgorithmId hashingAlgorithmId;

    // initializes a new instance of the class
    public MLKemKeyExchange(string clientId, string serverId, Rebex.Net.SshKeyExchangeAlgorithm algorithm, string pubKeyId, HashingAlgorithmId hashingAlgorithm, int slen)
        : base(clientId, serverId)
    {
        // ML-KEM768 = 2.16.840.1.101.3.4.4.2
        // ML-KEM1024 = 2.16.840.1.101.3.4.4.3

        if ((algorithm & SshKeyExchangeAlgorithm.MLKem768) != 0)
        {
            hybridOid = "2.16.840.1.101.3.4.4.2";
        }
        else if ((algorithm & SshKeyExchangeAlgorithm.MLKem1024) != 0)
        {
            hybridOid = "2.16.840.1.101.3.4.4.3";
        }

        kemKeyId = pubKeyId;
        hashingAlgorithmId = hashingAlgorithm;
    }

    // starts a key exchange process
    public override void pgaiq(global::Rebex.Net.SshSession p0, byte[] p1, byte[] p2, byte[] p3, byte[] p4, out ubfja p5, out byte[] p6, out SshPublicKey p7)
    {
        p0.dlmzd(LogLevel.Info, "Negotiating key using '{0}'.", fegzv);

        // create pure PQ or hybrid PQ key exchange algorithm
        var ks = new AsymmetricKeyAlgorithm();
        ks.buwjm(AsymmetricKeyAlgorithmId.MLKem, kemKeyId, 0);

        byte[] _e, _n, _q;

        // get client's key
        var ek = ks.fwqyr();

        byte[] ct;
        nyopk ckp = null;
        // In the hybrid case the client's value holds ckp's public part ahead of ek, and the
        // server's reply is split the same way below.
        if (hybridOid != null)
        {
            // hybrid KEM
            ckp = brvsv.bhldi(hybridOid);
            ct = vetxa.vtrap(ckp.hnyyp(), ek);
        }
        else
        {
            // Pure PQ KEM
            ct = ek;
        }

        // send:
        // byte      				SSH_MSG_KEXMLKEM_INIT
        // string    				ek_C
        var message = new zuixv(ct);
        p0.oxtaw(message, true);

        // read encoded parameters.
        _e = p0.hwsco(glgek.dcdbo);
        var reader = new jmchz(_e, 0, _e.Length, EncodingTools.ASCII);

        // read the server's host key
        _q = reader.jshuy();

        var _s = reader.ihehg();
        _n = reader.hqijq();

        byte[] kemKey;
        byte[] shk;
        byte[] shared;
        byte[] iv = null;

        // secret = Decap(ek, dk)
        if (hybridOid != null)
        {
            // hybrid KEM
            kemKey = new byte[ek.Length];
            // The last ek.Length bytes go to ML-KEM and the rest to ckp. With a 100-byte ek and a
            // 132-byte _s, ckp gets the first 32. A reply shorter than ek gives a negative length,
            // and the allocation throws.
            var encapsulatedKey = new byte[_s.Length - kemKey.Length];
            Array.Copy(_s, 0, encapsulatedKey, 0, encapsulatedKey.Length);
            Array.Copy(_s, encapsulatedKey.Length, kemKey, 0, kemKey.Length);
            iv = ckp.nwntr(encapsulatedKey);
        }
        else
        {
            // Pure PQ KEM
            kemKey = _s;
        }

        // set server's key
        shk = ks.kdkza(kemKey);

        // create the hash value
        if (hybridOid != null)
        {
            // The classical secret goes before the ML-KEM secret. The server must use the same
            // order, or the hashes differ.
            var hashInput = vetxa.vtrap(iv, shk);

            shared = HashingAlgorithm.ComputeHash(hashingAlgorithmId, hashInput);
        }
        else
        {
            // For a classical or quantum-safe key exchange method K that yields a raw shared secret value K_RAW,
            // the wire encoding for K MUST be as follows:
            // mpint K_RAW
            shared = vetxa.rkzbh(shk);
        }

        // shared secret with the hashing algorithm
        p5 = new cerxr(hashingAlgorithmId, shared);

        ks.Dispose();

        if (hybridOid != null)
        {
            ckp.Dispose();
        }

        ruzkk(p0);

        // create the hash
        var ms = new MemoryStream();
        // The host key _q, the sent value ct and the reply _s follow p1 to p4 in the order the
        // server hashes them.
        cnmeo.jnmvs(ms, p1);
        cnmeo.jnmvs(ms, p2);
        cnmeo.jnmvs(ms, p3);
        cnmeo.jnmvs(ms, p4);
        cnmeo.jnmvs(ms, _q);
        cnmeo.jnmvs(ms, ct);
        cnmeo.jnmvs(ms, _s);

        p6 = p5.imjih(ms.ToArray(), null);

        // get server's key
        bojky(_q, p6, _n, out p7);
    }
}
