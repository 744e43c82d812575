/*
 * Runs the client side of a Diffie-Hellman key exchange, either over a fixed group chosen by
 * number or with the group supplied by the server. KT stores the handshake inputs, creates the DH
 * object, and then either passes an XIG size request to session.LI or passes the client public
 * value at once. RT is then fed each key-exchange packet. It returns true while more packets are
 * expected, and false once the shared secret and exchange hash are ready and the server's
 * signature has been checked. XT and ZT expose those results, so they are only meaningful after RT
 * has returned false.
 */
namespace Rebex.Net.Protocols.Ssh
{
    internal class BBG:TBG
    {
        private readonly bool groupExchange;

        private readonly GGG session;

        private readonly string hostKeyAlgorithm;

        /// <summary>
        /// Counts handled steps. It becomes 1 only after the server's group packet in
        /// group-exchange mode; the fixed-group mode never increments it, so RT goes straight to
        /// the reply handling.
        /// </summary>
        private int step;

        private Rebex.Security.Cryptography.AsymmetricKeyAlgorithm dh;

        private Rebex.Security.Cryptography.DiffieHellmanParameters parameters;

        /// <summary>
        /// Set to 1024 in KT, sent in the XIG request and written again into the exchange hash, so
        /// both uses must carry the same number.
        /// </summary>
        private int keySize;

        private byte[] clientPublic;

        private byte[] sharedSecret;

        private byte[] exchangeHash;

        public BBG (
            GGG session,
            string hostKeyAlgorithm,
            int group):this(session, hostKeyAlgorithm)
        {
            // Runs after the chained constructor has set groupExchange to true, so this body turns
            // it back to false for the fixed-group case.
            groupExchange = false;
            this.parameters = Rebex.Security.Cryptography.AsymmetricKeyAlgorithm.UT(group);
        }


        public BBG (GGG session, string hostKeyAlgorithm)
        {
            groupExchange = true;
            this.session = session;
            this.hostKeyAlgorithm = hostKeyAlgorithm;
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
        /// Initializes the key exchange algorithm.
        /// </summary>
        public override void KT(
            Rebex.Security.Cryptography.
            HashingAlgorithm algorithm,
            byte[] clientVersion,
            byte[] serverVersion,
            byte[] clientKexInit,
            byte[] serverKexInit)
        {
            base.KT(algorithm, clientVersion, serverVersion, clientKexInit, serverKexInit);

            // A new DH object is created on each KT call. RT later uses it to turn the server's
            // public value into the shared secret, so KT must run before RT.
            dh=new Rebex.Security.Cryptography.AsymmetricKeyAlgorithm();

            if (groupExchange)
            {
                keySize = 1024;
                Packets.XIG request = new Packets.XIG(keySize);

                session.LI(request);
            }
            else
            {
                SendClientValue();
            }
        }
        private void SendClientValue()
        {
            try
            {
                dh.ImportKey(this.parameters);
                // The client public value is produced here and kept in a field, because it is
                // written into the exchange hash after the reply arrives.
                clientPublic = dh.Encrypt(new byte[0]);
            }
            catch (System.Exception error)
            {
                // Any failure while importing the parameters or computing the public value is
                // reported as the same MGG, whether the group came from the server or from the
                // fixed number.
                throw new MGG(
                    true,
                    Packets.CIG.B,
                    "Unable to import Diffie-Hellman parameters supplied by the server.",
                    error);
            }

            Packets.BIG init;

            if (groupExchange)
            {
                init = new Packets.RIG(clientPublic);
            }
            else
            {
                init = new Packets.IIG(clientPublic);
            }

            session.LI(init);
        }
        /// <summary>
        /// See <inheritdoc/>
        /// </summary>
        public override bool RT(
            Packets.LIG type,
            Rebex.IO.TV reader)
        {
            if (step == 0 && groupExchange)
            {
                if (type != Packets.LIG.O)
                {
                    throw new MGG(
                        true,
                        Packets.CIG.T,
                        "Unexpected packet received.");
                }

                Packets.ZIG group = new Packets.ZIG(reader, type);

                this.parameters = new Rebex.Security.Cryptography.DiffieHellmanParameters();
                this.parameters.P=group.AG;
                this.parameters.G=group.LG;

                // The size is counted from the byte length of P. For example, 128 bytes gives 1024
                // bits and passes, while 127 bytes gives 1016 bits and is rejected.
                int bits = this.parameters.P.Length * 8;

                if (bits < 1024)
                {
                    throw new MGG(
                        true,
                        Packets.CIG.A,
                        "Weak Diffie-Hellman key received.");
                }

                SendClientValue();
                step++;
                // Returning true tells the caller the exchange is not finished; the next packet
                // must be the reply checked below.
                return true;
            }

            Packets.GIG reply;

            if (groupExchange)
            {
                if (type != Packets.LIG.D)
                {
                    throw new MGG(
                        true,
                        Packets.CIG.T,
                        "Unexpected packet received.");
                }

                reply = new Packets.VIG(reader);
            }
            else
            {
                if (type != Packets.LIG.O)
                {
                    throw new MGG(
                        true,
                        Packets.CIG.T,
                        "Unexpected packet received.");
                }

                reply = new Packets.UIG(reader);
            }

            byte[] hostKey = reply.KG;
            byte[] serverPublic = reply.XG;
            byte[] signature = reply.SI;

            // The shared secret must be set before the hash input is built, because it is the last
            // value written into it.
            sharedSecret = dh.Decrypt(serverPublic);

            Rebex.IO.TV writer = new Rebex.IO.TV();
            writer.VT(this.T);
            writer.VT(B);
            writer.VT(this.I);
            writer.VT(U);
            writer.VT(hostKey);

            // In group-exchange mode the hash also covers the requested size and the group's P and
            // G, placed between the host key and the public values.
            if (groupExchange)
            {
                writer.KT(keySize);
                writer.ST(this.parameters.P);
                writer.ST(this.parameters.G);
            }

            writer.ST(clientPublic);
            writer.ST(serverPublic);
            writer.ST(sharedSecret);

            exchangeHash = this.Q.ComputeHash(writer.R());

            SshPublicKey key = new SshPublicKey(hostKey);

            // The key carried in the reply must use the host key algorithm negotiated earlier; a
            // key of any other type ends the exchange.
            if (key.KeyAlgorithmId != hostKeyAlgorithm)
            {
                throw new MGG(
                    true,
                    Packets.CIG.B,
                    "Unexpected server key algorithm.");
            }

            // The signature is checked against the exchange hash just computed, so this must
            // follow the ComputeHash call.
            if (!key.D(signature, ZT, hostKeyAlgorithm))
            {
                throw new MGG(
                    true,
                    Packets.CIG.B,
                    "Server signature is not valid.");
            }

            // The host key reaches session.GI only after both the algorithm check and the
            // signature check have passed.
            session.GI(key);

            // False signals completion, so the caller can read XT and ZT.
            return false;
        }
    }
}
