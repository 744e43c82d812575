/*
 * Performs an elliptic-curve Diffie-Hellman key exchange in a single step. The init packet yields
 * the peer's public value, a fresh key pair on curveName gives the local value and the shared
 * secret, and the exchange hash is computed, signed with the host key and sent in one cmxvi reply.
 * mqjbo returns false after that single reply.
 */
using System;
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.Net.Protocols.Ssh.Packets;
namespace kjxap
{
    internal class mhggq : bceua
    {
        private readonly gthcm groupProvider;
        protected readonly sfnry vzhbk;
        protected readonly fozgz rqyxv;
        private readonly System.String curveName;
        private readonly System.Int32 keySize;
        private System.Byte[] sharedSecret;
        private System.Byte[] exchangeHash;
        public override System.Byte[] jucwg
        {
            get
            {
                return sharedSecret;
            }
        }
        public override System.Byte[] qlhww
        {
            get
            {
                return exchangeHash;
            }
        }
        public mhggq(sfnry session, gthcm groupProvider, fozgz hostKeyProvider, System.String curveName, System.Int32 keySize)
        {
            vzhbk = session;
            this.groupProvider = groupProvider;
            rqyxv = hostKeyProvider;
            this.curveName = curveName;
            this.keySize = keySize;
        }
        public override System.Boolean mqjbo(ygmcl packetType, fedld packet)
        {
            // The packet is parsed as onfex whatever packetType is.
            var init = new onfex(packet);
            System.Byte[] clientValue;
            System.Byte[] serverValue;
            zqzzx(init, out clientValue, out serverValue);
            System.Byte[] hostKey;
            hostKey = rqyxv.fnlbj();
            cszky(hostKey, clientValue, serverValue);
            System.Byte[] signature;
            signature = rqyxv.kjtcn(qlhww);
            var reply = new cmxvi(hostKey, serverValue, signature);
            vzhbk.ggzah(reply, null);
            return false;
        }
        /// <summary>
        /// A new key pair is generated on every call and disposed at the end, so only sharedSecret
        /// outlives it; this must run before cszky, which hashes that secret.
        /// </summary>
        protected void zqzzx(onfex init, out System.Byte[] clientValue, out System.Byte[] serverValue)
        {
            using (var algorithm = new AsymmetricKeyAlgorithm())
            {
                algorithm.GenerateKey(AsymmetricKeyAlgorithmId.ECDH, curveName);
                clientValue = init.qzuet();
                serverValue = algorithm.zglqy();
                sharedSecret = algorithm.lntaw(clientValue);
            }
        }
        /// <summary>
        /// Field order and writer decide the hashed bytes: here both public values use ebqcm while
        /// the secret uses ivkzb, so changing either changes the hash and the signature made from
        /// it.
        /// </summary>
        protected void cszky(System.Byte[] hostKey, System.Byte[] clientValue, System.Byte[] serverValue)
        {
            var data = new fedld();
            data.ebqcm(alxda);
            data.ebqcm(furuc);
            data.ebqcm(minic);
            data.ebqcm(ojdtn);
            data.ebqcm(hostKey);
            data.ebqcm(clientValue);
            data.ebqcm(serverValue);
            data.ivkzb(sharedSecret);
            exchangeHash = hhiwe.ComputeHash(data.aaqpp());
        }
    }
}
