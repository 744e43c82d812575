/*
 * Drives one SSH key exchange for either role. RT builds the local KEXINIT from the config lists.
 * VT maps the local and remote KEXINITs and versions to client and server by role, picks the
 * algorithms, and starts the chosen key-exchange object. PT then routes packets in the 30-49 range
 * to that object until it reports completion. CompleteKeyExchange derives all keys, passes a QGG
 * to the session, switches outgoing protection at once and keeps incoming protection pending. The
 * pending protection is installed only when the peer's LIG.R packet arrives.
 */
namespace Rebex.Net.Protocols.Ssh
{
    internal class KBG
    {
        private readonly QTG config;

        private readonly IGG session;

        private readonly HTG role;

        private byte[] clientVersion;

        private byte[] serverVersion;

        private byte[] serverKexInitData;

        private byte[] clientKexInitData;

        private string encryptorDescription;

        private string decryptorDescription;
        private Rebex.Security.Cryptography.VOG clientCipher;

        private Rebex.Security.Cryptography.VOG serverCipher;

        private Rebex.Security.Cryptography.HashingAlgorithm clientMac;

        private Rebex.Security.Cryptography.HashingAlgorithm serverMac;

        private int clientMacKeySize;

        private int serverMacKeySize;

        private string clientCompression;

        private string serverCompression;

        private TBG keyExchange;

        private Rebex.Security.Cryptography.HashingAlgorithm kexHash;

        /// <summary>
        /// Becomes true once this side has passed its QGG on. From then on, key-exchange packets
        /// are refused and only LIG.R is accepted.
        /// </summary>
        private bool newKeysSent;

        /// <summary>
        /// When set, the next packet in the 30-49 range is dropped without being passed to the
        /// exchange, and the flag is cleared.
        /// </summary>
        private bool ignoreGuessedPacket;

        /// <summary>
        /// The pending incoming MAC, decryptor and compression are held here until the peer's LIG.R
        /// packet arrives, so packets sent before it are still read with the old settings.
        /// </summary>
        private Rebex.Security.Cryptography.HashingAlgorithm pendingMac;

        private System.Security.Cryptography.ICryptoTransform pendingDecryptor;

        private string pendingCompression;

        private byte[] exchangeHash;
        /// <summary>
        /// KEX constructor.
        /// </summary>
        public KBG (QTG config, IGG session, HTG role)
        {
            this.config = config;
            this.session = session;
            this.role = role;
        }

        public byte[] ZT
        {
            get
            {
                return exchangeHash;
            }
        }

        public Packets.JIG RT()
        {
            // The algorithm lists come from config in the order config returns them, and they form
            // the KEXINIT this side offers.
            string[] kexAlgorithms = this.config.U();
            string[] hostKeyAlgorithms = this.config.V();
            string[] ciphers = this.config.A();
            string[] macs = this.config.C();
            string[] compressions = this.config.N();

            return new Packets.JIG(kexAlgorithms,hostKeyAlgorithms,ciphers,macs,compressions);
        }

        public void VT(byte[] localVersion, byte[] remoteVersion, Packets.JIG localKexInit, Packets.JIG remoteKexInit)
        {
            Packets.JIG clientKexInit, serverKexInit;

            // Role HTG.T means this side is the server, so the remote version and KEXINIT belong
            // to the client.
            if (this.role == HTG.T)
            {
                this.clientVersion = remoteVersion;
                this.serverVersion = localVersion;
                clientKexInit = remoteKexInit;
                serverKexInit = localKexInit;
            }
            else
            {
                this.clientVersion = localVersion;
                this.serverVersion = remoteVersion;
                clientKexInit = localKexInit;
                serverKexInit = remoteKexInit;
            }

            Rebex.IO.TV writer = new Rebex.IO.TV();
            writer.KT(serverKexInit);
            // These serialized KEXINITs are what the exchange object hashes, so they are captured
            // here before KT is called.
            serverKexInitData = writer.R();
            writer.O();
            writer.KT(clientKexInit);
            clientKexInitData = writer.R();
            writer.O();

            string kexAlgorithm = serverKexInit.TU(clientKexInit);
            string hostKeyAlgorithm = serverKexInit.BU(clientKexInit);

            if (hostKeyAlgorithm != null && kexAlgorithm != null)
            {
                // The exchange object is requested only when both the key-exchange and the host
                // key algorithm were agreed; a null result is rejected below.
                keyExchange = this.session.NB(kexAlgorithm, hostKeyAlgorithm);
            }

            string clientCipherName = serverKexInit.IU(clientKexInit);
            string serverCipherName = serverKexInit.GU(clientKexInit);
            string clientMacName = serverKexInit.UU(clientKexInit);
            string serverMacName = serverKexInit.MU(clientKexInit);

            // The flag is true for the cipher this side will encrypt with, which
            // CompleteKeyExchange later makes the outgoing one.
            this.clientCipher = this.config.L(clientCipherName, (this.role != HTG.T));
            this.serverCipher = this.config.L(serverCipherName, (this.role == HTG.T));

            this.clientMac = this.config.D(clientMacName, out clientMacKeySize);
            this.serverMac = this.config.D(serverMacName, out serverMacKeySize);

            this.clientCompression = serverKexInit.KU(clientKexInit);
            this.serverCompression = serverKexInit.XU(clientKexInit);



            // All lookups run before any check, so the error reported is the first failure in this
            // order: host key, key exchange, cipher, MAC, compression.
            if (hostKeyAlgorithm == null)
            {
                throw new MGG(
                    true, true,
                    Packets.CIG.B,
                    "No common host key algorithms.");
            }

            if (kexAlgorithm == null || keyExchange == null)
            {
                throw new MGG(
                    true, true,
                    Packets.CIG.B,
                    "No common key exchange algorithms.");
            }

            if (this.clientCipher == null || this.serverCipher == null)
            {
                throw new MGG(
                    true, true,
                    Packets.CIG.B,
                    "No common cipher algorithms.");
            }

            if (this.clientMac == null || this.serverMac == null)
            {
                throw new MGG(
                    true, true,
                    Packets.CIG.B,
                    "No common MAC algorithms.");
            }

            if (clientCompression == null || serverCompression == null)
            {
                throw new MGG(
                    true, true,
                    Packets.CIG.B,
                    "No common compression algorithms.");
            }

            bool guessMismatch = clientKexInit.YG != serverKexInit.YG || clientKexInit.JG != serverKexInit.JG;

            // The guessed-packet flag is only set when the remote KEXINIT's NG is set and either
            // YG or JG differs between the client and server KEXINITs.
            ignoreGuessedPacket = (!remoteKexInit.NG) ? false : guessMismatch;

            // The hash chosen for the key-exchange algorithm serves both for the exchange hash
            // and, in CompleteKeyExchange, for key derivation.
            kexHash = this.config.M(kexAlgorithm);

            if (kexHash == null)
            {
                throw new MGG(
                    false,
                    Packets.CIG.B,
                    "Wrong key exchange algorithms.");
            }

            string serverDescription = string.Format("{0}/{1}", serverCipherName, serverMacName);
            string clientDescription = string.Format("{0}/{1}", clientCipherName, clientMacName);

            // The descriptions are swapped by role so the log names what this side encrypts and
            // decrypts with.
            if (this.role == HTG.T)
            {
                encryptorDescription = serverDescription;
                decryptorDescription = clientDescription;
            }
            else
            {
                encryptorDescription = clientDescription;
                decryptorDescription = serverDescription;
            }

            this.session.OI(
                Rebex.LogLevel.Debug,
                "Performing key exchange using {0} with {1}.",
                kexAlgorithm,
                hostKeyAlgorithm);

            // KT must come last, after every check has passed, because a client-side exchange may
            // produce its first packet inside it.
            keyExchange.KT(kexHash, this.clientVersion, this.serverVersion, clientKexInitData, serverKexInitData);
        }

        private void CompleteKeyExchange()
        {
            byte[] sharedSecret = keyExchange.XT;
            exchangeHash = keyExchange.ZT;

            byte[] sessionId = session.KI;

            // The first exchange's hash becomes the session id while session.KI is null; later
            // exchanges use the existing value.
            if (sessionId == null)
                sessionId = exchangeHash;

            QBG derivation = new QBG(kexHash, sharedSecret, exchangeHash, sessionId);

            // Each key is derived under its own letter, A through F. Cipher sizes come from A and
            // L divided by 8; for example, a value of 128 yields a 16-byte key. The MAC key sizes
            // come from config.D.
            clientCipher.D(derivation.I('A', clientCipher.A / 8));
            serverCipher.D(derivation.I('B', serverCipher.A / 8));
            clientCipher.C(derivation.I('C', clientCipher.L / 8));
            serverCipher.C(derivation.I('D', serverCipher.L / 8));

            clientMac.SetKey(derivation.I('E', clientMacKeySize));
            serverMac.SetKey(derivation.I('F', serverMacKeySize));

            Rebex.Security.Cryptography.HashingAlgorithm outgoingMac;
            Rebex.Security.Cryptography.VOG outgoingCipher;

            Rebex.Security.Cryptography.HashingAlgorithm incomingMac;
            Rebex.Security.Cryptography.VOG incomingCipher;

            string incomingCompression;
            string outgoingCompression;

            // Role decides which side's keys are outgoing: the server sends with the server set
            // and receives with the client set.
            if (role == HTG.T)
            {
                outgoingCompression = serverCompression;
                incomingCompression = clientCompression;
                outgoingCipher = serverCipher;
                incomingCipher = clientCipher;

                outgoingMac = serverMac;
                incomingMac = clientMac;
            }
            else
            {
                outgoingCompression = clientCompression;
                incomingCompression = serverCompression;
                outgoingCipher = clientCipher;
                incomingCipher = serverCipher;

                outgoingMac = clientMac;
                incomingMac = serverMac;
            }

            Packets.QGG newKeys = new Packets.QGG();
            // The QGG is passed on before EI installs the new outgoing MAC, cipher and compressor,
            // so the QGG itself goes out under the old settings.
            session.LI(newKeys);

            TTG compressor = config.J(outgoingCompression, true);

            session.EI(outgoingMac, outgoingCipher.N(), compressor);

            System.Text.StringBuilder message = new System.Text.StringBuilder();
            message.Append(string.Format("Current encryptor is {0}", encryptorDescription));
            if(compressor != null)
                message.Append(string.Format(" with {0} compression", outgoingCompression));
            message.Append('.');

            session.OI(Rebex.LogLevel.Debug, message.ToString());

            pendingMac = incomingMac;
            pendingDecryptor = incomingCipher.N();
            pendingCompression = incomingCompression;
            // Setting this flag last means a failure earlier in this method leaves the exchange
            // still accepting key-exchange packets.
            newKeysSent = true;
        }

        internal void PT (Packets.LIG type, Rebex.IO.TV reader)
        {
            try
            {
                switch (type)
                {
                    case Packets.LIG.R:
                        // A LIG.R packet is accepted only after this side's own QGG was passed on;
                        // before that it falls through to the unexpected-packet error.
                        if (newKeysSent)
                        {
                            Packets.QGG newKeys = new Packets.QGG(reader);
                            TTG decompressor = this.config.J(pendingCompression, false);

                            this.session.AI(pendingMac, pendingDecryptor, decompressor);

                            System.Text.StringBuilder message = new System.Text.StringBuilder();
                            message.Append(string.Format("Current decryptor is {0}", decryptorDescription));
                            if (decompressor != null)
                                message.Append(string.Format(" with {0} compression", pendingCompression));
                            message.Append('.');

                            this.session.OI(Rebex.LogLevel.Debug, message.ToString());

                            return;
                        }
                        break;
                    default:
                        if (!newKeysSent)
                        {
                            // Only the 30-49 range reaches the exchange object; any other type, or
                            // any type after QGG has been passed on, ends in the unexpected-packet
                            // error.
                            if ((int)type >= 30 &&
                                (int)type <= 49)
                            {
                                if (ignoreGuessedPacket)
                                {
                                    ignoreGuessedPacket = false;
                                }
                                else if (!keyExchange.RT(type, reader))
                                {
                                   // The exchange object returning false is the only trigger for
                                   // key derivation and switching keys.
                                   CompleteKeyExchange();
                                }

                                return;
                            }
                        }
                        break;
                }
            }
            catch (MGG error)
            {
                // An MGG is rewrapped as a new MGG, while any other exception becomes "Key
                // exchange failed." The unexpected-packet throw below sits outside the try, so it
                // is not wrapped.
                throw new MGG(error);
            }
            catch (System.Exception error)
            {
                throw new MGG(
                    false,
                    Packets.CIG.B,
                    "Key exchange failed.",
                    error);
            }

            throw new MGG(
                true,
                Packets.CIG.T,
                "Unexpected packet received.");
        }
    }
}
