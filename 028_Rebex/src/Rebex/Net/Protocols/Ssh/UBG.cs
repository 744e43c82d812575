/*
 * Runs the server side of an elliptic-curve Diffie-Hellman exchange on the curve given to the
 * constructor. RT reads the client's public point from the MIG packet. ST generates a fresh key
 * pair on that curve and computes the shared secret, and PT hashes the handshake. The host key
 * from QT then signs the hash, and a KIG reply carries the host key, the server point and the
 * signature. The exchange finishes in one packet, so RT always returns false.
 */
namespace Rebex.Net.Protocols.Ssh
{
    internal class UBG:TBG
    {
        private readonly QTG config;

        protected readonly UGG Z;

        protected readonly YQG QT;

        private readonly string curve;

        private readonly int size;

        private byte[] sharedSecret;

        private byte[] exchangeHash;

        public UBG (UGG session, 
            QTG config, 
            YQG hostKeyProvider,
            string curve,
            int size)
        {
            Z = session;
            this.config = config;
            QT = hostKeyProvider;
            this.curve = curve;
            this.size = size;
        }
        /// <summary>
        /// Shared diffie-hellman secret.
        /// </summary>
        public override byte[] XT
        {
            get
            {
                return sharedSecret;
            }
        }
        /// <summary>
        /// Exchange hash.
        /// </summary>
        public override byte[] ZT
        {
            get
            {
                return exchangeHash;
            }
        }
        /// <summary>
        /// See <inheritdoc/>
        /// </summary>
        public override bool RT(Packets.LIG type, Rebex.IO.TV reader)
        {
            // The packet is parsed as MIG whatever its type; KBG only passes packets in the 30-49
            // range here.
            Packets.MIG init = new Packets.MIG (reader);

            byte[] clientPublic;
            byte[] serverPublic;
            ST (init, out clientPublic,out serverPublic);

            byte[] hostKey = QT.B();
            PT (hostKey, clientPublic,serverPublic);

            // QT.I signs ZT, so this call has to follow PT.
            byte[] signature = QT.I(ZT);
            Packets.KIG reply = 
            new Packets.KIG (hostKey, serverPublic, signature);
 
            Z.LI(reply);

            return false;
        }

        protected void ST (Packets.MIG init, out byte[] clientPublic,out byte[] serverPublic)
        {
            using (Rebex.Security.Cryptography.AsymmetricKeyAlgorithm ecdh=new Rebex.Security.Cryptography.AsymmetricKeyAlgorithm())
            {
                // A new key pair is generated for every exchange and disposed when the block ends.
                // The shared secret is stored in a field because PT reads it.
                ecdh.GenerateKey(
                Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH,
                curve);
                clientPublic = init.ZG();
                serverPublic = ecdh.IT();
                sharedSecret = ecdh.KT(clientPublic);
            }
        }

        protected void PT (byte[] hostKey, byte[] clientPublic, byte[] serverPublic)
        {
            Rebex.IO.TV writer = new Rebex.IO.TV();
            writer.VT(this.T);
            writer.VT(this.B);
            writer.VT(this.I);
            writer.VT(U);

            writer.VT(hostKey);
            // The two public points go in through VT, like the host key and versions, while the
            // shared secret uses ST. In IBG all three DH values use ST.
            writer.VT(clientPublic);
            writer.VT(serverPublic);
            writer.ST(sharedSecret);

            exchangeHash = this.Q.ComputeHash(writer.R());
        }
    }
}
