/*
 * Runs the client side of an SSH key exchange that pairs an ECDH key on a named curve with an
 * optional KEM chosen from the algorithm flags. cpymz sends the client's key material, reads the
 * server's reply, derives the shared secret and a coiqq hasher from it, then hashes the handshake
 * transcript into exchangeHash and passes host key, hash and signature to pskmr. A null kemOid
 * selects the plain ECDH path at every branch.
 */
using System;
using System.IO;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace ntcst
{
    internal class cbyil : onsos
    {
        /// <summary>
        /// Stays null unless the MLKem768 or MLKem1024 flag is set; if both are set, the first
        /// check wins and the MLKem768 value is used.
        /// </summary>
        private readonly string kemOid;
        private readonly string curveName;
        private readonly HashingAlgorithmId hashAlgorithm;

        public cbyil(string name, string description, SshKeyExchangeAlgorithm algorithms, string curve, HashingAlgorithmId hash, int keySize) :
            base(name, description)
        {
            if ((algorithms & SshKeyExchangeAlgorithm.MLKem768) != 0)
            {
                kemOid = "2.16.840.1.101.3.4.4.2";
            }
            else if ((algorithms & SshKeyExchangeAlgorithm.MLKem1024) != 0)
            {
                kemOid = "2.16.840.1.101.3.4.4.3";
            }

            curveName = curve;
            hashAlgorithm = hash;
        }

        public override void cpymz(mnegr session, byte[] clientVersion, byte[] serverVersion, byte[] clientInit, byte[] serverInit, out KeyDerivationHash hasher, out byte[] exchangeHash, out hzasw hostKeyInfo) // client
        {
            session.fkqsq(wktdp.uwcsg, "Negotiating key using '{0}'.", vweqh);

            AsymmetricKeyAlgorithm asymmetricKeyAlgorithm = new AsymmetricKeyAlgorithm();

            asymmetricKeyAlgorithm.GenerateKey(AsymmetricKeyAlgorithmId.ECDH, curveName, 0);

            byte[] replyData;
            byte[] hostKey;
            byte[] serverKeyData;

            byte[] classicPublicKey = asymmetricKeyAlgorithm.GetRawPublicKey();
            byte[] clientKeyData; // encoded or raw public key data to be sent to another party

            brgbn kem = null;

            if (kemOid != null)
            {
                kem = qwavf.cpmha(kemOid);

                // The KEM output from kqzfx is combined with the ECDH public key, and these
                // combined bytes are both what is sent and what is written into the exchange hash
                // later.
                clientKeyData = dwqyv.pihpd(kem.kqzfx(), classicPublicKey);
            }
            else
            {
                clientKeyData = classicPublicKey;
            }

            qlxon clientKey = new qlxon(clientKeyData);

            session.jqnfh(clientKey, true);

            replyData = session.zkzvg(inyai.ckzjp);

            dhxyh serverKeyReply = new dhxyh(replyData, 0, replyData.Length, aluus.cmbcc);

            hostKey = serverKeyReply.zforj();
            byte[] sharedSecret;

            serverKeyData = serverKeyReply.rshdd();
            byte[] signature = serverKeyReply.wjuti();

            byte[] serverPublicKey;
            byte[] kemSecret = null;

            if (kemOid != null)
            {
                serverPublicKey = new byte[classicPublicKey.Length];

                // The server's data is read as a ciphertext followed by an ECDH public key as long
                // as the client's own. For example, 100 bytes with a 32-byte classic key give a
                // 68-byte ciphertext. If the reply is shorter than the classic key, the length
                // goes negative and the allocation throws.
                byte[] ciphertext = new byte[serverKeyData.Length - serverPublicKey.Length];

                Array.Copy(serverKeyData, 0, ciphertext, 0, ciphertext.Length);
                Array.Copy(serverKeyData, ciphertext.Length, serverPublicKey, 0, serverPublicKey.Length);

                kemSecret = kem.pnknr(ciphertext);
            }
            else
            {
                serverPublicKey = serverKeyData;
            }

            byte[] classicSecret = asymmetricKeyAlgorithm.GetSharedSecret(serverPublicKey);

            if (kemOid != null)
            {
                // In hybrid mode, the KEM secret and the ECDH secret are combined in that order
                // and hashed with the configured hash. Plain mode only passes the ECDH secret
                // through pihrv.
                sharedSecret = xiwye.kaoks(hashAlgorithm, dwqyv.pihpd(kemSecret, classicSecret));
            }
            else
            {
                sharedSecret = dwqyv.pihrv(classicSecret);
            }

            hasher = new coiqq(hashAlgorithm, sharedSecret);

            // The hasher already holds the derived secret, so the key objects are not needed for
            // the transcript hash that follows.
            asymmetricKeyAlgorithm.Dispose();

            if (kemOid != null)
            {
                kem.Dispose();
            }

            pzjbw(session);

            MemoryStream exchangeData = new MemoryStream();

            jzcav(exchangeData, clientVersion); // V_C - client version string
            jzcav(exchangeData, serverVersion); // V_S - server version string
            jzcav(exchangeData, clientInit); // I_C - client key exchange init message
            jzcav(exchangeData, serverInit); // I_S - server key exchange init message
            // Both sides have to write these fields in the same order to arrive at the same
            // exchange hash.
            jzcav(exchangeData, hostKey);
            jzcav(exchangeData, clientKeyData);
            jzcav(exchangeData, serverKeyData);

            exchangeHash = hasher.ComputeHash(exchangeData.ToArray(), null);

            pskmr(hostKey, exchangeHash, signature, out hostKeyInfo);
        }
    }
}
