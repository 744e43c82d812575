/*
 * Runs the server side of SSH Diffie-Hellman key exchange, with either a fixed group or group
 * exchange. With a fixed group, the first Process call must carry KexDhInit. In group-exchange
 * mode, the first call picks a group from the client's size request and sends it, and a second
 * call handles the client init. Each init is answered by computing the shared secret and f,
 * hashing the handshake, signing it with the host key and sending the reply.
 */
namespace idwzl
{
    using Rebex;
    using Rebex.Security.Cryptography;
    using Rebex.Net;

    internal class SshNegotiationDH : SshNegotiation
    {
        private readonly bool isGroupExchange;

        private readonly SshEnvironment environment;

        protected readonly SshSession session;

        protected readonly ServerHostKey hostKey;

        /// <summary>
        /// Stays 0 until the group-exchange request is handled. It is then incremented once, which
        /// routes the next call to the init branch.
        /// </summary>
        private int state;

        private DiffieHellmanParameters parameters;

        private byte[] sharedSecret;

        private byte[] exchangeHash;

        /// <summary>
        /// Kept from the request because its bit sizes are written into the exchange hash later.
        /// </summary>
        private DiffieHellmanRequest gexRequest;

        public override byte[] SharedSecret
        {
            get { return sharedSecret; }
        }

        public override byte[] ExchangeHash
        {
            get { return exchangeHash; }
        }

        /// <summary>
        /// The chained constructor first sets isGroupExchange to true. This body runs after it and
        /// switches the flag off, so the order of the two assignments matters.
        /// </summary>
        public SshNegotiationDH(SshSession session, SshEnvironment environment, ServerHostKey hostKey, int groupId)
            : this(session, environment, hostKey)
        {
            this.isGroupExchange = false;
            this.parameters = DiffieHellmanGroups.GetGroup(groupId);
        }

        public SshNegotiationDH(SshSession session, SshEnvironment environment, ServerHostKey hostKey)
        {
            this.isGroupExchange = true;
            this.session = session;
            this.environment = environment;
            this.hostKey = hostKey;
        }

        public override async AsyncTask<bool> Process(PacketType packetType, SshBuffer bufferSource)
        {
            AssertNotDisposed();

            // KexDhInit and the old-style request are both answered with the old group packet
            // type. Only KexDhGexRequest gets the new one.
            if (this.state == 0 && this.isGroupExchange)
            {
                PacketType groupPacketType;
                switch (packetType)
                {
                    case PacketType.KexDhInit:
                    case PacketType.KexDhGexRequestOld:
                        groupPacketType = PacketType.KexDhGexGroupOld;
                        break;
                    case PacketType.KexDhGexRequest:
                        groupPacketType = PacketType.KexDhGexGroup;
                        break;
                    default:
                        throw new SshException(true, DisconnectReason.ProtocolError, "Unexpected packet received.");
                }

                this.gexRequest = new DiffieHellmanRequest(bufferSource, packetType);
                int[] preferredSizes = this.environment.GetKexPreferredSizes();
                int reqBits = this.gexRequest.PreferredBits;

                // A preference above 2048 bits is lowered to 2048 when the client's minimum allows
                // it. For example, min 1024, preferred 4096 and max 8192 gives a target of 2048.
                if (reqBits > 2048 && gexRequest.MinimumBits <= 2048)
                {
                    reqBits = 2048;
                }

                // Takes the first configured size inside [min, max] that reaches the target, or
                // else the last in-range size. With sizes {1024, 2048, 4096} and the example
                // above, best becomes 1024, then 2048, which stops the loop.
                int best = 0;
                for (int i = 0; i < preferredSizes.Length; i++)
                {
                    int n = preferredSizes[i];
                    if (gexRequest.MinimumBits <= n && n <= gexRequest.MaximumBits)
                    {
                        best = n;
                        if (best >= reqBits)
                        {
                            // found the best one
                            break;
                        }
                    }
                }

                // If no configured size is in range, or no group exists for the chosen size, the
                // session ends with a protocol error.
                if (best == 0 || !this.environment.TryGetDiffieHellmanGroup(best, out parameters))
                {
                    throw new SshException(true, DisconnectReason.ProtocolError, StringHelper.Format("Requested key size [{0},{1},{2}] is not supported.", gexRequest.MinimumBits, gexRequest.PreferredBits, gexRequest.MaximumBits));
                }

                this.session.LogEvent(LogLevel.Info, "Using {0}-bit ephemeral Diffie-Hellman key.", best);

                DiffieHellmanGroupPacket groupPacket = new DiffieHellmanGroupPacket(this.parameters.P, this.parameters.G, groupPacketType);
                await this.session.SendPacketAsync(groupPacket).ConfigureAwait(false);

                // Advancing state and returning true marks that the client's init packet is still
                // to come.
                this.state++;

                return true;
            }

            DiffieHellmanInitPacket clientInit;

            if (this.isGroupExchange)
            {
                if (packetType != PacketType.KexDhGexInit)
                {
                    throw new SshException(true, DisconnectReason.ProtocolError, "Unexpected packet received.");
                }

                clientInit = new DiffieHellmanGexInitPacket(bufferSource);
            }
            else
            {
                if (packetType != PacketType.KexDhInit)
                {
                    throw new SshException(true, DisconnectReason.ProtocolError, "Unexpected packet received.");
                }

                clientInit = new DiffieHellmanKexDhInitPacket(bufferSource);
            }

            byte[] e;
            byte[] f;
            // The secret and the hash must exist before signing, since the signature covers
            // ExchangeHash and that hash includes the shared secret.
            this.ComputeSharedSecret(clientInit, out e, out f);

            byte[] hostKeyBlob = this.hostKey.GetPublicKeyBlob();

            this.ComputeExchangeHash(hostKeyBlob, e, f);

            byte[] signature = this.hostKey.Sign(this.ExchangeHash);

            DiffieHellmanReplyPacket reply;
            if (this.isGroupExchange)
            {
                reply = new DiffieHellmanGexReplyPacket(hostKeyBlob, f, signature);
            }
            else
            {
                reply = new DiffieHellmanKexDhReplyPacket(hostKeyBlob, f, signature);
            }

            await this.session.SendPacketAsync(reply).ConfigureAwait(false);

            // Returning false means this exchange has nothing more to receive.
            return false;
        }

        protected void ComputeSharedSecret(DiffieHellmanInitPacket clientInit, out byte[] e, out byte[] f)
        {
            // The algorithm is built from the selected group. e is the client's public value and f
            // is this key's own public value. The key is disposed once the secret and f have been
            // taken from it.
            using (AsymmetricKeyAlgorithm algorithm = new AsymmetricKeyAlgorithm())
            {
                algorithm.ImportKey(parameters);
                e = clientInit.E;
                byte[] secret = algorithm.GetRawSharedSecret(e);
                sharedSecret = KeyHelper.NormalizeSharedSecret(secret);
                f = algorithm.GetRawPublicKey();
            }
        }

        protected void ComputeExchangeHash(byte[] hostKeyBlob, byte[] e, byte[] f)
        {
            // Fields are written in a fixed order that the client must reproduce, or the signature
            // will not verify.
            SshBuffer buffer = new SshBuffer();
            buffer.WriteString(clientIdentification);
            buffer.WriteString(serverIdentification);
            buffer.WriteString(clientKexInit);
            buffer.WriteString(serverKexInit);
            buffer.WriteString(hostKeyBlob);
            if (isGroupExchange)
            {
                // Old-format requests carry only the preferred size, so only that value is hashed.
                // The chosen p and g follow in group-exchange mode.
                if (!gexRequest.IsOldFormat)
                {
                    buffer.WriteInt32(gexRequest.MinimumBits);
                }

                buffer.WriteInt32(gexRequest.PreferredBits);
                if (!gexRequest.IsOldFormat)
                {
                    buffer.WriteInt32(gexRequest.MaximumBits);
                }

                buffer.WriteMpint(parameters.P);
                buffer.WriteMpint(parameters.G);
            }

            buffer.WriteMpint(e);
            buffer.WriteMpint(f);
            buffer.WriteString(sharedSecret);
            exchangeHash = hashAlgorithm.ComputeHash(buffer.GetBuffer(), 0, buffer.Length);
        }
    }
}
