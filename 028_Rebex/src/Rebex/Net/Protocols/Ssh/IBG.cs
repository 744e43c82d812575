/*
 * Runs the server side of a Diffie-Hellman key exchange, over a fixed group or over a group chosen
 * from the client's size request. In group-exchange mode the first packet is a size request. The
 * server picks a size from config, gets the matching parameters and sends them in a ZIG, then
 * waits for the client's public value. In the fixed-group mode the client's public value comes
 * first. ST computes the server public value and shared secret, and PT builds the exchange hash.
 * The hash is then signed with the host key from QT, and the reply carries the host key, the
 * server public value and the signature. GBG reuses ST and PT.
 */
namespace Rebex.Net.Protocols.Ssh
{
    internal class IBG:TBG
    {
        private readonly bool groupExchange;

        private readonly QTG config;

        protected readonly UGG Z;

        protected readonly YQG QT;

        /// <summary>
        /// Advances only in group-exchange mode, after the group packet has been produced;
        /// fixed-group mode keeps it at 0 and skips the group branch.
        /// </summary>
        private int step;

        private Rebex.Security.Cryptography.DiffieHellmanParameters parameters;

        private byte[] sharedSecret;

        private byte[] exchangeHash;

        private Packets.XIG groupRequest;

        public IBG(
            UGG session,
            QTG config,
            YQG hostKey,
            int group):this(session, config, hostKey)
        {
            groupExchange = false;
            // Runs after the chained constructor set groupExchange to true, and switches it back
            // for the fixed group.
            this.parameters = Rebex.Security.Cryptography.AsymmetricKeyAlgorithm.UT(group);
        }


        public IBG(UGG session, QTG config, YQG hostKey)
        {
            groupExchange = true;

            Z = session;
            this.config = config;
            QT = hostKey;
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
            if (step == 0)
            {
                Packets.LIG replyType;

                if (groupExchange)
                {
                    // The incoming request type decides which type the group packet is sent as: V
                    // and N get O, while MT gets KT.
                    switch (type)
                    {
                        case Packets.LIG.V:
                        case Packets.LIG.N:
                            replyType = Packets.LIG.O;
                            break;
                        case Packets.LIG.MT:
                            replyType = Packets.LIG.KT;
                            break;
                        default:
                            throw new MGG(
                                true,
                                Packets.CIG.T,
                                "Unexpected packet received.");
                    }

                    groupRequest = new Packets.XIG (reader, type);

                    int[] sizes = config.R();
                    int preferred = groupRequest.EG;
                    int selected = 0;
                    // Sizes in the range PG to OG are candidates. Each one overwrites the
                    // selection, and the loop stops at the first one at least as large as EG. For
                    // example, sizes {1024, 2048, 4096} with range 1024-8192 and EG 2048 select
                    // 2048. With the range 1024-2048 and EG 3000 they also end at 2048. The result
                    // depends on the order of the sizes config returns.
                    for (int index = 0; index < sizes.Length; index++)
                    {
                        int size = sizes[index];
                        if (groupRequest.PG <= size && size <= groupRequest.OG)
                        {
                            selected = size;
                            if (selected >= preferred)
                                break;
                        }
                    }
                    // Fails if no size was in range or config has no parameters for it; on success
                    // config.Z fills this.parameters, which ST imports later.
                    if (selected == 0 || !config.Z(selected, out this.parameters))
                    {
                        throw new MGG(
                            true,
                            Packets.CIG.T,
                            "Requested key size is not supported.");
                    }

                    Packets.ZIG group = new Packets.
                        ZIG(
                        this.parameters.P,
                        this.parameters.G,
                        replyType);

                    Z.LI(group);
                    // Returning true makes the caller deliver the client's public value, which
                    // must then be of type C.
                    step++;
                    return true;
                }
            }

            Packets.BIG init;

            if (groupExchange)
            {
                if (type != Packets.LIG.C)
                {
                    throw new MGG(
                        true,
                        Packets.CIG.T,
                        "Unexpected packet received.");
                }

                init = new Packets.RIG(reader);
            }
            else
            {
                if (type != Packets.LIG.V)
                {
                    throw new MGG(
                        true,
                        Packets.CIG.T,
                        "Unexpected packet received.");
                }

                init = new Packets.IIG(reader);
            }

            byte[] clientPublic;
            byte[] serverPublic;
            ST (init, out clientPublic, out serverPublic);

            // PT must run before QT.I, because the signature covers ZT, and PT is what sets it.
            byte[] hostKey = QT.B();
            PT (hostKey, clientPublic, serverPublic);

            byte[] signature = QT.I(ZT);

            Packets.GIG reply;

            if (groupExchange)
            {
                reply = new Packets.VIG (hostKey, serverPublic, signature);
            }
            else
            {
                reply = new Packets.UIG (hostKey, serverPublic, signature);
            }

            Z.LI(reply);

            return false;
        }

        protected void ST (Packets.BIG init, out byte[] clientPublic, out byte[] serverPublic)
        {
            // A fresh DH object is built per call and disposed at the end. It imports the agreed
            // group, so the parameters must already be set, either by the constructor or by the
            // size selection.
            using (Rebex.Security.Cryptography.AsymmetricKeyAlgorithm dh=new Rebex.Security.Cryptography.AsymmetricKeyAlgorithm())
            {
                dh.ImportKey(this.parameters);
                clientPublic = init.MG;
                // Besides returning the two public values, ST stores the shared secret in a field,
                // which PT reads. That is why ST has to run first.
                sharedSecret = dh.Decrypt(clientPublic);
                serverPublic = dh.Encrypt(new byte[0]);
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

            if (groupExchange)
            {
                // When the request's SG flag is set, only the EG value goes into the hash;
                // otherwise the hash covers PG, EG and OG in that order. This must match what the
                // client hashes.
                if (!groupRequest.SG)
                {
                    writer.KT(groupRequest.PG);
                }
                writer.KT(groupRequest.EG);
                if (!groupRequest.SG)
                {
                    writer.KT(groupRequest.OG);
                }

                writer.ST(this.parameters.P);
                writer.ST(this.parameters.G);
            }

            writer.ST(clientPublic);
            writer.ST(serverPublic);
            writer.ST(sharedSecret);

            exchangeHash = this.Q.ComputeHash(writer.R());
        }
    }
}
