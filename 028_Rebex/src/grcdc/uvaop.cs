/*
 * Elliptic-curve key exchange step on a named curve. zbgrx parses the client's init, derives the
 * shared secret and server key by ECDH, hashes the transcript and replies with the host key, the
 * server key and a signature over the exchange hash. It finishes in a single message, so zbgrx
 * always returns false.
 */
namespace grcdc
{
    using Rebex.Net.Protocols.Ssh;
    using Rebex.Net.Protocols.Ssh.Packets;
    using Rebex.Security.Cryptography;
    internal class uvaop : pteaj
    {
        private readonly pfeyd groupProvider;
        protected readonly kcmfl hajvx;
        protected readonly hgwnv shulb;
        private readonly string curveName;
        private readonly int keySize;
        private byte[] sharedSecret;
        private byte[] exchangeHash;
        public override byte[] bvfzf
        {
            get
            {
                return sharedSecret;
            }
        }
        public override byte[] momde
        {
            get
            {
                return exchangeHash;
            }
        }
        public uvaop(kcmfl session, pfeyd groups, hgwnv hostKey, string curve, int size)
        {
            hajvx = session;
            groupProvider = groups;
            shulb = hostKey;
            curveName = curve;
            keySize = size;
        }
        public override bool zbgrx(pxzqr messageType, zrlhz reader)
        {
            nbxzh init = new nbxzh(reader);
            byte[] clientKey;
            byte[] serverKey;
            ubxhu(init, out clientKey, out serverKey);
            byte[] hostKeyData = shulb.GetPublicKey();
            byte[] signature;
            nemet(hostKeyData, clientKey, serverKey);
            // Signing has to follow nemet, because momde is only set there.
            signature = shulb.CreateSignature(momde);
            hwjms reply = new hwjms(hostKeyData, serverKey, signature);
            hajvx.vovua(reply, null);
            return false;
        }
        protected void ubxhu(nbxzh init, out byte[] clientKey, out byte[] serverKey)
        {
            using (epbvs keyAgreement = new epbvs())
            {
                // Unlike trkao, the agreement is set up from a curve name rather than a group, and
                // the server key is produced before the secret is derived.
                keyAgreement.foedu(AsymmetricKeyAlgorithmId.ECDH, curveName);
                clientKey = init.nfdrp();
                serverKey = keyAgreement.fluyu();
                sharedSecret = keyAgreement.otqfh(clientKey);
            }
        }
        protected void nemet(byte[] hostKeyData, byte[] clientKey, byte[] serverKey)
        {
            zrlhz writer = new zrlhz();
            writer.klxck(aqknt);
            writer.klxck(wkobo);
            writer.klxck(tlqqb);
            writer.klxck(braro);
            writer.klxck(hostKeyData);
            // Both public keys are written with klxck, the same encoding as the host key, while
            // the shared secret uses nqfmz as in trkao.
            writer.klxck(clientKey);
            writer.klxck(serverKey);
            writer.nqfmz(sharedSecret);
            exchangeHash = rspuw.znila(writer.bvbbj());
        }
    }
}
