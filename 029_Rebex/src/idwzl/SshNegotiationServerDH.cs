/*
 * Runs the server side of an elliptic-curve Diffie-Hellman exchange on a named curve, all in one
 * Process call. It reads the client's public key, generates an ephemeral server key and derives
 * the shared secret. It then hashes the handshake, signs the hash with the host key, and sends
 * back the host key blob, server public key and signature.
 */
namespace idwzl
{
    using Rebex.Security.Cryptography;

    internal class SshNegotiationServerDH : SshNegotiation
    {
        private readonly SshEnvironment environment;

        protected readonly SshSession session;

        protected readonly ServerHostKey hostKey;

        private readonly string curveName;

        private byte[] sharedSecret;

        private byte[] exchangeHash;

        public override byte[] SharedSecret
        {
            get { return sharedSecret; }
        }

        public override byte[] ExchangeHash
        {
            get { return exchangeHash; }
        }

        public SshNegotiationServerDH(SshSession session, SshEnvironment environment, ServerHostKey hostKey, string curveName, string exchangeHashSignatureAlgorithm = null, HashingAlgorithmId hashingAlgorithm = default(HashingAlgorithmId))
        {
            this.session = session;
            this.environment = environment;
            this.hostKey = hostKey;
            this.curveName = curveName;
        }

        public override async AsyncTask<bool> Process(PacketType packetType, SshBuffer bufferSource)
        {
            AssertNotDisposed();

            EcdhInitPacket clientInit = new EcdhInitPacket(bufferSource);

            byte[] clientPublicKey;
            byte[] serverPublicKey;
            // Order matters: the hash needs both public keys and the secret, and the signature
            // covers the finished hash.
            this.ComputeSharedSecret(clientInit, out clientPublicKey, out serverPublicKey);

            byte[] hostKeyBlob = this.hostKey.GetPublicKeyBlob();

            this.ComputeExchangeHash(hostKeyBlob, clientPublicKey, serverPublicKey);

            byte[] signature = this.hostKey.Sign(this.ExchangeHash);

            EcdhReplyPacket reply = new EcdhReplyPacket(hostKeyBlob, serverPublicKey, signature);

            await this.session.SendPacketAsync(reply).ConfigureAwait(false);

            // Returning false means nothing more is expected for this exchange.
            return false;
        }

        protected void ComputeSharedSecret(EcdhInitPacket clientInit, out byte[] clientPublicKey, out byte[] serverPublicKey)
        {
            // A fresh key pair on curveName is generated on each call. It is disposed right after
            // the server public key and shared secret are read from it.
            using (AsymmetricKeyAlgorithm algorithm = new AsymmetricKeyAlgorithm())
            {
                algorithm.GenerateKey(AsymmetricKeyAlgorithmId.ECDH, curveName);
                clientPublicKey = clientInit.GetClientPublicKey();
                serverPublicKey = algorithm.GetRawPublicKey();
                byte[] secret = algorithm.GetRawSharedSecret(clientPublicKey);
                sharedSecret = KeyHelper.NormalizeSharedSecret(secret);
            }
        }

        protected void ComputeExchangeHash(byte[] hostKeyBlob, byte[] clientPublicKey, byte[] serverPublicKey)
        {
            // The identification strings, KEXINIT payloads and host key come first. Both public
            // keys then go in as strings and the secret as an mpint. The client hashes the same
            // sequence, so the order must not change.
            SshBuffer buffer = new SshBuffer();
            buffer.WriteString(clientIdentification);
            buffer.WriteString(serverIdentification);
            buffer.WriteString(clientKexInit);
            buffer.WriteString(serverKexInit);
            buffer.WriteString(hostKeyBlob);
            buffer.WriteString(clientPublicKey);
            buffer.WriteString(serverPublicKey);
            buffer.WriteMpint(sharedSecret);
            exchangeHash = hashAlgorithm.ComputeHash(buffer.GetBuffer(), 0, buffer.Length);
        }
    }
}
