/*
 * Runs the client side of an SSH key exchange over ECDH, using curve parameters looked up by
 * curveId. cpymz sends the encoded client public key, reads the server's reply, and turns the
 * encoded ECDH shared secret into a coiqq hasher. It then hashes the handshake transcript and
 * passes host key, hash and signature to pskmr.
 */
using System.IO;
using Rebex.Security.Cryptography;

namespace ntcst
{
    internal class ymttf : onsos
    {
        private readonly int curveId;
        private readonly HashingAlgorithmId hashAlgorithm;

        // Constructor (client)
        public ymttf(int curve, string name, string description, HashingAlgorithmId hash) : base(name, description)
        {
            curveId = curve;
            hashAlgorithm = hash;
        }

        public override void cpymz(mnegr session, byte[] clientVersion, byte[] serverVersion, byte[] clientInit, byte[] serverInit, out KeyDerivationHash hasher, out byte[] exchangeHash, out hzasw hostKeyInfo) // client
        {
            session.fkqsq(wktdp.uwcsg, "Negotiating key using '{0}'.", vweqh);

            byte[] signature;
            byte[] hostKey;
            byte[] clientPubKey;
            byte[] serverPubKey;

            using (AsymmetricKeyAlgorithm ecdh = new AsymmetricKeyAlgorithm())
            {
                pnrnm curveParameters = xwhah.vqmzv(curveId);
                ecdh.ImportKey(curveParameters);

                int minSize = session.fspcs.tlnbl();
                int keySize = ecdh.KeySize;

                session.fkqsq(wktdp.uwcsg, "Using {0}-bit Diffie-Hellman prime (minimum allowed size is {1} bits).", keySize, minSize);

                // The same cefck-encoded bytes are sent and later written into the transcript, so
                // the hash covers exactly what went over the wire.
                clientPubKey = dwqyv.cefck(ecdh.GetRawPublicKey());

                rsvon clientKeyX = new rsvon(clientPubKey);
                session.jqnfh(clientKeyX, true);

                byte[] replyData = session.zkzvg(inyai.ckzjp);

                hfeil serverKeyReply = new hfeil(replyData, 0, replyData.Length, aluus.cmbcc);

                signature = serverKeyReply.ablqi();
                hostKey = serverKeyReply.usasj();
                serverPubKey = serverKeyReply.fcxmx();

                // ECC client shared secret:
                byte[] sharedSecret = dwqyv.cefck(ecdh.GetSharedSecret(serverPubKey));

                // The hasher is built inside the using block because ecdh is disposed on leaving
                // it; pzjbw and the transcript hashing come only after that.
                hasher = new coiqq(hashAlgorithm, sharedSecret);
            }

            pzjbw(session);

            MemoryStream val_I = new MemoryStream();
            jzcav(val_I, clientVersion); // V_C - client version string
            jzcav(val_I, serverVersion); // V_S - server version string
            jzcav(val_I, clientInit); // I_C - client key exchange init message
            jzcav(val_I, serverInit); // I_S - server key exchange init message
            // The host key and the two encoded public keys follow the version and init values, in
            // the same order as in the hybrid exchange.
            jzcav(val_I, hostKey);
            jzcav(val_I, clientPubKey);
            jzcav(val_I, serverPubKey);

            exchangeHash = hasher.ComputeHash(val_I.ToArray(), null);

            pskmr(hostKey, exchangeHash, signature, out hostKeyInfo);
        }
    }
}
