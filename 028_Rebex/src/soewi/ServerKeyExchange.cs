/*
 * Negotiates SSH algorithms and runs one key exchange for either side of a connection, then
 * switches the transport to the new keys. GetAlgorithms builds the local offer from settings.
 * NegotiateAlgorithms maps the local and remote offers onto client and server roles, serializes
 * both, picks and checks every algorithm, and starts the key exchange in keyExchange, so it must
 * run before ProcessMessage. ProcessMessage feeds key-exchange packets to keyExchange until it
 * reports completion. ComputeKeys then derives keys and sends the new-keys message, and stores
 * activateInbound, which runs when the peer's own new-keys message arrives.
 */
using System;
using Rebex.Net.Protocols.Ssh;
using Rebex.Security.Cryptography;

namespace soewi
{
    /// <summary>
    /// Represents a server key exchange procedure.
    /// </summary>
    internal class ServerKeyExchange
    {
        #region Fields
        /// <summary>
        /// Source of algorithm lists, cipher and MAC factories, compression levels and extension
        /// data.
        /// </summary>
        private readonly fdjon settings;
        private readonly qzubl transport;
        /// <summary>
        /// Compared with bczxw.soowm throughout; that value makes the remote the client, so the
        /// local end is the server.
        /// </summary>
        private readonly bczxw side;
        private readonly string keyName;
        /// <summary>
        /// Version strings and serialized offers captured by NegotiateAlgorithms and passed to
        /// keyExchange.qjzbh as exchange-hash inputs.
        /// </summary>
        private byte[] clientVersion;
        private byte[] serverVersion;
        private byte[] serverKexInit;
        private byte[] clientKexInit;
        private jqzrf agreedAlgorithms;
        private hraiw clientToServerCipher;
        private hraiw serverToClientCipher;
        private pjhcp clientToServerMac;
        private pjhcp serverToClientMac;
        private string clientToServerCompression;
        private string serverToClientCompression;
        /// <summary>
        /// Set only on the first exchange, and read only on the soowm side to decide whether to
        /// send extension info after new keys.
        /// </summary>
        private bool extensionInfoRequested;
        private bool strictKeyExchange;
        private svkvi keyExchange;
        private vkdip keyExchangeMethod;
        /// <summary>
        /// False while key-exchange packets are still expected; once true, only the peer's new-keys
        /// message is accepted.
        /// </summary>
        private bool keysComputed;
        /// <summary>
        /// Set when the remote flagged ehtmg and the guess was wrong; the next key-exchange packet
        /// is then dropped once.
        /// </summary>
        private bool ignoreNextPacket;
        /// <summary>
        /// Inbound switch built by ComputeKeys and run once, then cleared, by ProcessMessage.
        /// </summary>
        private Action activateInbound;
        private byte[] exchangeHash;
        #endregion

        #region Properties
        /// <summary>
        /// Gets the exchange hash computed by the key exchange.
        /// </summary>
        public byte[] ExchangeHash => exchangeHash;

        /// <summary>
        /// Starts as the constructor argument; on the first exchange NegotiateAlgorithms overwrites
        /// it with what both offers agree on.
        /// </summary>
        public bool IsStrict => strictKeyExchange;
        #endregion

        #region Interface
        /// <summary>
        /// Initializes a new instance of a server key exchange procedure.
        /// </summary>
        public ServerKeyExchange(fdjon settings, qzubl transport, bczxw side, string keyName, bool strictKeyExchange)
        {
            // Only stores arguments; nothing is negotiated until NegotiateAlgorithms is called.
            this.settings = settings;
            this.transport = transport;
            this.side = side;
            this.keyName = keyName;
            this.strictKeyExchange = strictKeyExchange;
        }

        /// <summary>
        /// Generates the algorithm list for use in server key exchange procedure.
        /// </summary>
        public mivrp GetAlgorithms()
        {
            // Key-exchange and host-key lists depend on keyName; cipher, MAC and compression lists
            // come from settings alone.
            var keyExchangeAlgorithms = settings.bsifz(keyName);
            var ciphers = settings.qisdj();
            var macs = settings.vylfq();
            var hostKeyAlgorithms = settings.figpu(keyName);
            var compressions = settings.iawqe();
            return new mivrp(keyExchangeAlgorithms, ciphers, macs, hostKeyAlgorithms, compressions);
        }

        /// <summary>
        /// Performs server key exchange procedure on the transport layer.
        /// </summary>
        public jqzrf NegotiateAlgorithms(byte[] localVersion, byte[] remoteVersion, mivrp localLists, mivrp remoteLists)
        {
            // The negotiation calls below are always made on serverLists with clientLists as
            // argument, so the roles must be fixed first.
            mivrp clientLists;
            mivrp serverLists;
            if (side == bczxw.soowm)
            {
                clientVersion = remoteVersion;
                serverVersion = localVersion;
                clientLists = remoteLists;
                serverLists = localLists;
            }
            else
            {
                clientVersion = localVersion;
                serverVersion = remoteVersion;
                clientLists = localLists;
                serverLists = remoteLists;
            }

            // Each offer is serialized with nrdld, captured with wdqzz, then sloiq is called
            // before the writer is reused for the other offer.
            var writer = new pommh();
            writer.nrdld(serverLists);
            serverKexInit = writer.wdqzz();
            writer.sloiq();
            writer.nrdld(clientLists);
            clientKexInit = writer.wdqzz();
            writer.sloiq();

            // pcaml is null until a session id exists (see ComputeKeys), so extension info and
            // strict mode are decided only on the first exchange and kept for later rekeys.
            if (transport.pcaml == null)
            {
                extensionInfoRequested = serverLists.fzrks(clientLists);
                strictKeyExchange = serverLists.fukmb(clientLists);
            }

            var kexAlgorithm = serverLists.nxswa(clientLists);
            var hostKeyAlgorithm = serverLists.ukljx(clientLists);
            // keyExchange stays null when either algorithm is missing; the checks below then throw
            // before it is used.
            if (hostKeyAlgorithm != null && kexAlgorithm != null)
                keyExchange = transport.utujf(kexAlgorithm, hostKeyAlgorithm);
            var cipherClientToServer = serverLists.ftxnu(clientLists);
            var cipherServerToClient = serverLists.dmxzx(clientLists);
            var macClientToServer = serverLists.qlfjc(clientLists);
            var macServerToClient = serverLists.mgatl(clientLists);

            // The second argument is true for the direction this end sends: client-to-server when
            // the local end is not the server, server-to-client when it is.
            clientToServerCipher = settings.bglfd(cipherClientToServer, side != bczxw.soowm);
            serverToClientCipher = settings.bglfd(cipherServerToClient, side == bczxw.soowm);
            // When the chosen cipher's bgzyz is set the MAC is left null on purpose, and the MAC
            // checks below and the E/F key derivation skip that direction.
            clientToServerMac = clientToServerCipher != null && clientToServerCipher.bgzyz ? null : settings.tvxpy(macClientToServer);
            serverToClientMac = serverToClientCipher != null && serverToClientCipher.bgzyz ? null : settings.tvxpy(macServerToClient);
            clientToServerCompression = serverLists.vjlxu(clientLists);
            serverToClientCompression = serverLists.wqhoc(clientLists);

            // Failures are checked in a fixed order: host key, key exchange, both ciphers, both
            // MACs, both compressions; each logs the client's list and throws.
            if (hostKeyAlgorithm == null)
            {
                transport.xjyfe(
                    rleji.csabs,
                    @"Host key algorithm is null when agreeing on key exchange algorithm {0} with client, client supports {1}.",
                    string.Join(
                        ", ",
                        (object[])clientLists.fppcj));

                throw new SshException(
                    true,
                    true,
                    jnqsx.jsfga,
                    "Can't find a common host key algorithm with the client.");
            }

            if (kexAlgorithm == null || keyExchange == null)
            {
                transport.xjyfe(
                    rleji.csabs,
                    @"Key exchange algorithm is null when agreeing on encryption algorithm {0}, client supports {1}.",
                    string.Join(
                        ", ",
                        (object[])clientLists.ybkge));

                throw new SshException(
                    true,
                    true,
                    jnqsx.jsfga,
                    "Failed to agree on encryption algorithm with the client.");
            }

            if (clientToServerCipher == null)
            {
                transport.xjyfe(
                    rleji.csabs,
                    @"Encryption algorithm is null when agreeing on server-to-client algorithm {0} with client, client supports {1}.",
                    string.Join(
                        ", ",
                        (object[])clientLists.trvcf));

                throw new SshException(
                    true,
                    true,
                    jnqsx.jsfga,
                    "Can't find a common server-to-client encryption algorithm with the client.");
            }

            if (serverToClientCipher == null)
            {
                transport.xjyfe(
                    rleji.csabs,
                    @"Encryption algorithm is null when agreeing on server-to-client algorithm {0} with client, client supports {1}.",
                    string.Join(
                        ", ",
                        (object[])clientLists.aohcc));

                throw new SshException(
                    true,
                    true,
                    jnqsx.jsfga,
                    "Can't find a common server-to-client encryption algorithm with the client.");
            }

            if (clientToServerMac == null && !clientToServerCipher.bgzyz)
            {
                transport.xjyfe(
                    rleji.csabs,
                    @"Encryption stream is null when agreeing on server-to-client MAC algorithm {0} with client, client supports {1}.",
                    string.Join(
                        ", ",
                        (object[])clientLists.rwztk));

                throw new SshException(
                    true,
                    true,
                    jnqsx.jsfga,
                    "Can't find a common server-to-client MAC algorithm with the client.");
            }

            if (serverToClientMac == null && !serverToClientCipher.bgzyz)
            {
                transport.xjyfe(
                    rleji.csabs,
                    @"Encryption stream is null when agreeing on client-to-server MAC algorithm {0} with client, client supports {1}.",
                    string.Join(
                        ", ",
                        (object[])clientLists.gbabh));

                throw new SshException(
                    true,
                    true,
                    jnqsx.jsfga,
                    "Can't find a common server-to-client MAC algorithm with the client.");
            }

            if (clientToServerCompression == null)
            {
                transport.xjyfe(
                    rleji.csabs,
                    @"Compression algorithm is null when agreeing on server-to-client compression algorithm {0} with client, client supports {1}.",
                    string.Join(
                        ", ",
                        (object[])clientLists.jzncg));

                throw new SshException(true, true, jnqsx.jsfga, "Can't find a common server-to-client compression algorithm with the client.");
            }

            if (serverToClientCompression == null)
            {
                transport.xjyfe(
                    rleji.csabs,
                    @"Compression algorithm is null when agreeing on client-to-server compression algorithm {0} with client, client supports {1}.",
                    string.Join(
                        ", ",
                        (object[])clientLists.qkgrw));

                throw new SshException(true, true, jnqsx.jsfga, "Can't find a common server-to-client compression algorithm with the client.");
            }

            // The remote's guessed packet is valid only if both sides agree on nhqlz and tltrs;
            // e.g. ehtmg set with differing nhqlz makes ignoreNextPacket true.
            var guessWrong = serverLists.nhqlz != clientLists.nhqlz || serverLists.tltrs != clientLists.tltrs;
            ignoreNextPacket = remoteLists.ehtmg && guessWrong;

            // Nothing received so far is kept if this fails; the exception ends negotiation before
            // agreedAlgorithms is built.
            keyExchangeMethod = settings.jkqmb(kexAlgorithm);
            if (keyExchangeMethod == null)
                throw new SshException(false, jnqsx.jsfga, "Unsupported key exchange algorithm.");

            HashingAlgorithmId hashAlgorithm = default;
            int minimumBits = default;
            int maximumBits = default;
            string parameterName = default;
            // dejrf also fills the hash, bit range and parameter name by ref, but only its
            // returned id is used here.
            var kexAlgorithmId = jqzrf.dejrf(kexAlgorithm, ref hashAlgorithm, ref minimumBits, ref maximumBits, ref parameterName);
            var hostKeyAlgorithmId = jqzrf.yuphg(hostKeyAlgorithm);

            // Compression is passed as flags: any name other than "none" counts as enabled.
            agreedAlgorithms = new jqzrf(serverToClientMac, clientToServerMac, serverToClientCipher, clientToServerCipher, kexAlgorithmId, kexAlgorithm, hostKeyAlgorithmId, hostKeyAlgorithm, serverToClientCompression != "none", clientToServerCompression != "none", strictKeyExchange);
            transport.xjyfe(rleji.csabs, "Agreed on algorithms {0}, {1}.", kexAlgorithm, hostKeyAlgorithm);

            // Starts the exchange with versions and both KEXINIT blobs in client-then-server
            // order, matching the SSH exchange-hash layout regardless of side.
            keyExchange.qjzbh(keyExchangeMethod, clientVersion, serverVersion, clientKexInit, serverKexInit);

            return agreedAlgorithms;
        }

        private void ComputeKeys()
        {
            // Called once keyExchange reports completion, so its shared secret and exchange hash
            // are final.
            var sharedSecret = jlhsv.ncntm(keyExchange.hckzt);
            exchangeHash = keyExchange.ncqig;
            // On the first exchange there is no session id yet, so this exchange hash becomes it;
            // later rekeys reuse the stored pcaml.
            var sessionId = transport.pcaml ?? exchangeHash;
            var keys = new gqaqv(
                new bavqq(
                    keyExchangeMethod.srzcp,
                    sharedSecret),
                exchangeHash,
                sessionId);

            // Letters 'A' to 'F' are the SSH key-derivation labels: A/B for the initial IVs, C/D
            // for the encryption keys and E/F for the integrity keys, each client-to-server then
            // server-to-client, sized by the cipher or MAC.
            clientToServerCipher.nrrwg(keys.amudw('A', clientToServerCipher.jbxqo));
            serverToClientCipher.nrrwg(keys.amudw('B', serverToClientCipher.jbxqo));
            clientToServerCipher.eavrj(keys.amudw('C', clientToServerCipher.jsdkb));
            serverToClientCipher.eavrj(keys.amudw('D', serverToClientCipher.jsdkb));

            // Only derived when the cipher needs a separate MAC, which matches the null MACs
            // chosen in NegotiateAlgorithms.
            if (!clientToServerCipher.bgzyz)
                clientToServerMac.kklyy = keys.amudw('E', clientToServerMac.xqjqe);
            if (!serverToClientCipher.bgzyz)
                serverToClientMac.kklyy = keys.amudw('F', serverToClientMac.xqjqe);

            string outputCompression;
            string inputCompression;
            hraiw outputCipher;
            hraiw inputCipher;
            pjhcp outputMac;
            pjhcp inputMac;

            // Maps client/server directions onto this end's output and input; e.g. on the soowm
            // side output uses server-to-client.
            if (side == bczxw.soowm)
            {
                outputCompression = serverToClientCompression;
                inputCompression = clientToServerCompression;
                outputCipher = serverToClientCipher;
                inputCipher = clientToServerCipher;
                outputMac = serverToClientMac;
                inputMac = clientToServerMac;
            }
            else
            {
                outputCompression = clientToServerCompression;
                inputCompression = serverToClientCompression;
                outputCipher = clientToServerCipher;
                inputCipher = serverToClientCipher;
                outputMac = clientToServerMac;
                inputMac = serverToClientMac;
            }

            var newKeys = new tkcab();
            // The outbound encryptor is built inside the delegate handed to xxifz with the
            // new-keys message rather than installed here.
            transport.xxifz(
                newKeys,
                delegate
                {
                    var output = transport.qruez;
                    int? compressionLevel = null;
                    // A null level means no compression; otherwise settings supply the level for
                    // the named algorithm.
                    if (outputCompression != "none")
                        compressionLevel = settings.krddt(outputCompression);

                    var encryptor = outputCipher.ryiuc(output, outputMac, compressionLevel);
                    // In strict mode sfwap is applied to the new encryptor before osxry, and
                    // likewise to the decryptor below.
                    if (strictKeyExchange)
                        encryptor.sfwap();

                    encryptor.osxry();
                    transport.lobuz(encryptor);

                    // Extension info follows the new-keys message only when requested on the first
                    // exchange and only from the soowm side.
                    if (extensionInfoRequested && side == bczxw.soowm)
                    {
                        var extensions = settings.nnnoi();
                        var extensionInfo = new zfsyu();
                        extensionInfo.bpxsz(extensions);
                        transport.xxifz(extensionInfo, null);
                    }
                });

            transport.xjyfe(
                rleji.csabs,
                @"The first key exchange with client is completed using algorithms {0}.",
                agreedAlgorithms);

            // Inbound decryption is deferred until the peer's new-keys message arrives, because
            // earlier packets still use the old inbound state.
            activateInbound = delegate
            {
                var decryptor = inputCipher.jzlxt(transport.tkfrw, inputMac, inputCompression != "none");
                if (strictKeyExchange)
                    decryptor.sfwap();

                decryptor.osxry();
                transport.emecm(decryptor);
            };

            // From here ProcessMessage rejects further key-exchange packets and waits for new
            // keys.
            keysComputed = true;
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Any message that no branch below returns for, such as new keys before ComputeKeys or a
        /// key-exchange packet after it, reaches the final throw.
        /// </summary>
        internal void ProcessMessage(forjm messageType, pommh packet)
        {
            try
            {
                if (messageType == forjm.adsfg)
                {
                    if (keysComputed)
                    {
                        // Constructed only to parse the packet; the value is discarded before the
                        // inbound switch.
                        new tkcab(packet);

                        activateInbound();
                        activateInbound = null;
                        return;
                    }
                }
                else if (!keysComputed && messageType >= forjm.lvermd && messageType <= forjm.throkr)
                {
                    if (ignoreNextPacket)
                    {
                        ignoreNextPacket = false;
                        return;
                    }

                    // nezne returns false once the exchange needs no more packets, which triggers
                    // key derivation.
                    if (!keyExchange.nezne(messageType, packet))
                        ComputeKeys();

                    return;
                }
            }
            catch (SshException ex)
            {
                // Rewraps SSH errors; other exceptions become SSH errors with the original as
                // inner exception.
                throw new SshException(ex);
            }
            catch (Exception ex)
            {
                throw new SshException(false, jnqsx.jsfga, "Unexpected exception when processing the request.", ex);
            }

            // Outside the try block, so this error is thrown as is and not rewrapped.
            throw new SshException(true, jnqsx.offya, "Unexpected message received during key exchange.");
        }
        #endregion
    }
}
