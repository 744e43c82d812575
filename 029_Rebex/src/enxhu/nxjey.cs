/*
 * Holds the key material for one connection and turns it into record-layer ciphers and handshake
 * verification values. The constructor stores the cipher description and both orderings of the two
 * randoms. nonoe then derives the 48-byte master secret from a key exchange and disposes of it,
 * and hazyg expands that secret into MAC keys, keys and IVs and builds writeCipher and readCipher
 * for the local connection end. yqaob and dekny hash the handshake transcript. Each step branches
 * on the protocol taken from the cipher: cdpje has its own derivation classes, while gnfgu, xgomx
 * and occvj use the uljwv PRF. hazyg, yqaob and dekny read masterSecret, so nonoe or the wniux
 * setter must run before them.
 */
using System;
using System.IO;

namespace enxhu
{
    internal class nxjey
    {
        /// <summary>
        /// Cast from a raw value that is not a named member; dekny uses it only for the MD5 half of
        /// the combined transcript hash.
        /// </summary>
        private const Rebex.Security.Cryptography.HashingAlgorithmId Md5Variant =
            (Rebex.Security.Cryptography.HashingAlgorithmId)65543;

        /// <summary>
        /// Maps a MAC id to a hash id and keeps the key, so that Create can make a MAC object per
        /// direction. An unknown id throws NotSupportedException here, before any cipher is built.
        /// </summary>
        private class MacFactory
        {
            private readonly Rebex.Security.Cryptography.HashingAlgorithmId hashId;
            private readonly byte[] key;

            public MacFactory(ktzpl mac, byte[] key)
            {
                switch (mac)
                {
                    case ktzpl.uzylm:
                        hashId = Rebex.Security.Cryptography.HashingAlgorithmId.MD5;
                        break;
                    case ktzpl.vfdbo:
                        hashId = Rebex.Security.Cryptography.HashingAlgorithmId.SHA1;
                        break;
                    case ktzpl.cwlje:
                        hashId = Rebex.Security.Cryptography.HashingAlgorithmId.SHA256;
                        break;
                    case ktzpl.exkig:
                        hashId = Rebex.Security.Cryptography.HashingAlgorithmId.SHA384;
                        break;
                    default:
                        throw new NotSupportedException(ex.fm(774));
                }
                this.key = key;
            }

            public swdjt Create(thyss protocol)
            {
                // cdpje gets a qksyi with sdqkp.xxbbs, and the other protocols get an ncela
                // switched to Hmac mode and keyed through hcrwy.
                if (protocol == thyss.cdpje)
                    return new qksyi(hashId, key, sdqkp.xxbbs);
                var hash = new ncela(hashId)
                {
                    domsb = wfggs.Hmac
                };
                hash.hcrwy(key);
                return hash.qucvg();
            }
        }

        private pholk cipher;
        private byte[] masterSecret;
        /// <summary>
        /// Client random followed by server random; it seeds the master secret and, for kcujj
        /// ciphers, the per-key expansion.
        /// </summary>
        private byte[] clientServerRandom;
        /// <summary>
        /// Server random followed by client random; it seeds the key block.
        /// </summary>
        private byte[] serverClientRandom;
        /// <summary>
        /// Decides which half of the derived material is used for writing and which for reading;
        /// values other than Server and Client throw when the ciphers are built.
        /// </summary>
        private Rebex.Net.TlsConnectionEnd connectionEnd;
        private thyss protocol;
        private nbfnc writeCipher;
        private nbfnc readCipher;

        /// <summary>
        /// Null until hazyg has built the ciphers, as is gvooa.
        /// </summary>
        public nbfnc toybt
        {
            get { return writeCipher; }
        }

        public nbfnc gvooa
        {
            get { return readCipher; }
        }

        public byte[] wniux
        {
            get { return masterSecret; }
            set { masterSecret = value; }
        }

        public pholk vnmrr
        {
            get { return cipher; }
        }

        public nxjey(pholk cipher, Rebex.Net.TlsConnectionEnd connectionEnd, byte[] clientRandom, byte[] serverRandom)
        {
            this.cipher = cipher;
            protocol = this.cipher.hfdwp;
            this.connectionEnd = connectionEnd;
            // Only the first 32 bytes of each random are copied, so either array must hold at
            // least 32 bytes or Array.Copy throws.
            clientServerRandom = new byte[32 + 32];
            Array.Copy(clientRandom, 0, clientServerRandom, 0, 32);
            Array.Copy(serverRandom, 0, clientServerRandom, 32, 32);
            serverClientRandom = new byte[32 + 32];
            Array.Copy(serverRandom, 0, serverClientRandom, 0, 32);
            Array.Copy(clientRandom, 0, serverClientRandom, 32, 32);
        }

        public void nonoe(nqncu keyExchange, MemoryStream handshakeMessages)
        {
            byte[] seed;
            string label;
            // When a transcript is given, the seed is its hash instead of the randoms and a
            // different label is used. GetSessionHash throws for cdpje, so a transcript must not
            // be passed under that protocol.
            if (handshakeMessages != null)
            {
                seed = GetSessionHash(handshakeMessages);
                label = ex.fm(604);
            }
            else
            {
                seed = clientServerRandom;
                label = ex.fm(590);
            }

            switch (protocol)
            {
                case thyss.cdpje:
                {
                    // cdpje ignores seed and label: keyExchange must be a qmjfz, whose atdue goes
                    // with clientServerRandom into lvnht, and the first 48 bytes become the master
                    // secret.
                    var ssl3Derivation = new lvnht(((qmjfz)keyExchange).atdue, clientServerRandom);
                    masterSecret = ssl3Derivation.GetBytes(48);
                    break;
                }
                case thyss.gnfgu:
                case thyss.xgomx:
                case thyss.occvj:
                    // The key exchange computes the secret itself from the protocol, the label,
                    // the cipher's PRF hash cjvvd and the seed.
                    masterSecret = keyExchange.guizl(protocol, label, cipher.cjvvd, seed);
                    break;
                default:
                    throw new NotSupportedException(ex.fm(629));
            }

            // The key exchange is disposed here, so callers must not use it after nonoe returns.
            keyExchange.Dispose();
        }

        public void hazyg()
        {
            // gnfgu expands with the cipher's own hash cjvvd, xgomx and occvj expand with the
            // combined MD5SHA1 PRF, and cdpje uses a separate block derivation.
            switch (protocol)
            {
                case thyss.gnfgu:
                    DeriveKeys(cipher.cjvvd);
                    break;
                case thyss.xgomx:
                case thyss.occvj:
                    DeriveKeys(Rebex.Security.Certificates.SignatureHashAlgorithm.MD5SHA1);
                    break;

                case thyss.cdpje:
                    DeriveSsl3Keys();
                    break;

                default:
                    throw new NotSupportedException(ex.fm(629));
            }
        }

        /// <summary>
        /// Reads one key block in a fixed order: client MAC key, server MAC key, client key, server
        /// key, then client IV and server IV. Each GetBytes continues where the previous one ended,
        /// so the order decides which bytes each side gets. With hicmy 20, odotv 16 and zyddk 16,
        /// the block yields 20 + 20 + 16 + 16 + 16 + 16 = 104 bytes.
        /// </summary>
        private void DeriveKeys(Rebex.Security.Certificates.SignatureHashAlgorithm prfHash)
        {
            var keyBlock = new uljwv(prfHash, masterSecret, ex.fm(923), serverClientRandom);
            byte[] clientMacKey = null;
            byte[] serverMacKey = null;
            // tmoie ciphers take no MAC keys from the block, so their keys start at the first
            // byte.
            if (cipher.qsxej != kkmjj.tmoie)
            {
                clientMacKey = keyBlock.GetBytes(cipher.hicmy);
                serverMacKey = keyBlock.GetBytes(cipher.hicmy);
            }

            byte[] clientKey = keyBlock.GetBytes(cipher.odotv);
            byte[] serverKey = keyBlock.GetBytes(cipher.odotv);
            byte[] clientIv = null;
            byte[] serverIv = null;
            if (!cipher.kcujj)
            {
                // When kcujj is false, every cipher type except iasew reads its IVs from the
                // block.
                if (cipher.qsxej != kkmjj.iasew)
                {
                    clientIv = keyBlock.GetBytes(cipher.zyddk);
                    serverIv = keyBlock.GetBytes(cipher.zyddk);
                }
            }
            else
            {
                // When kcujj is set, each odotv-byte key from the block is only an input. A second
                // PRF keyed with it, using clientServerRandom and a per-direction label, yields
                // the final jlsuf-byte key. IVs, if bpwdv is set, come from one PRF with an empty
                // secret, client IV first.
                var clientKeyPrf = new uljwv(prfHash, clientKey, ex.fm(937), clientServerRandom);
                clientKey = clientKeyPrf.GetBytes(cipher.jlsuf);
                clientKeyPrf.bujze();
                var serverKeyPrf = new uljwv(prfHash, serverKey, ex.fm(952), clientServerRandom);
                serverKey = serverKeyPrf.GetBytes(cipher.jlsuf);
                serverKeyPrf.bujze();
                if (cipher.bpwdv)
                {
                    var ivPrf = new uljwv(prfHash, new byte[0], ex.fm(971), clientServerRandom);
                    clientIv = ivPrf.GetBytes(cipher.zyddk);
                    serverIv = ivPrf.GetBytes(cipher.zyddk);
                    ivPrf.bujze();
                }
            }

            // bujze is called on each PRF once its last bytes have been read.
            keyBlock.bujze();
            MacFactory clientMac = null;
            MacFactory serverMac = null;
            // Matches the key reads above: tmoie ciphers get no MAC factories, and null is passed
            // nowhere they are used.
            if (cipher.qsxej != kkmjj.tmoie)
            {
                clientMac = new MacFactory(cipher.vxect, clientMacKey);
                serverMac = new MacFactory(cipher.vxect, serverMacKey);
            }

            switch (cipher.qsxej)
            {
                case kkmjj.zghvu:
                    CreateBlockCiphers(clientMac, serverMac, clientKey, serverKey, clientIv, serverIv);
                    break;

                case kkmjj.iasew:
                    CreateStreamCiphers(clientMac, serverMac, clientKey, serverKey);
                    break;

                case kkmjj.tmoie:
                    CreateAeadCiphers(clientKey, serverKey, clientIv, serverIv);
                    break;

                default:
                    throw new NotSupportedException(ex.fm(64582));
            }
        }

        /// <summary>
        /// Reads client MAC key, server MAC key, client key and server key from an lvnht block
        /// seeded with serverClientRandom. MAC keys are always read here, and IVs are wjcrm bytes
        /// long. When kcujj is set, each final key is the first jlsuf bytes of MD5 over the block
        /// key and a random pair: clientServerRandom for the client and serverClientRandom for the
        /// server. The IVs are MD5 of those random pairs alone.
        /// </summary>
        private void DeriveSsl3Keys()
        {
            var keyBlock = new lvnht(masterSecret, serverClientRandom);
            var clientMacKey = keyBlock.GetBytes(cipher.hicmy);
            var serverMacKey = keyBlock.GetBytes(cipher.hicmy);
            var clientKey = keyBlock.GetBytes(cipher.odotv);
            var serverKey = keyBlock.GetBytes(cipher.odotv);
            byte[] clientIv = null;
            byte[] serverIv = null;
            if (!cipher.kcujj)
            {
                if (cipher.bpwdv)
                {
                    clientIv = keyBlock.GetBytes(cipher.wjcrm);
                    serverIv = keyBlock.GetBytes(cipher.wjcrm);
                }
            }
            else
            {
                var md5 =
                    new ncela(Rebex.Security.Cryptography.HashingAlgorithmId.MD5).qucvg();
                md5.nnmcl();
                md5.bnrmb(clientKey, 0, clientKey.Length);
                md5.bnrmb(clientServerRandom, 0, clientServerRandom.Length);
                clientKey = new byte[cipher.jlsuf];
                Array.Copy(md5.utsac(), 0, clientKey, 0, cipher.jlsuf);
                md5.nnmcl();
                md5.bnrmb(serverKey, 0, serverKey.Length);
                md5.bnrmb(serverClientRandom, 0, serverClientRandom.Length);
                serverKey = new byte[cipher.jlsuf];
                Array.Copy(md5.utsac(), 0, serverKey, 0, cipher.jlsuf);
                if (cipher.bpwdv)
                {
                    md5.nnmcl();
                    md5.bnrmb(clientServerRandom, 0, clientServerRandom.Length);
                    clientIv = new byte[cipher.wjcrm];
                    Array.Copy(md5.utsac(), 0, clientIv, 0, cipher.wjcrm);
                    md5.nnmcl();
                    md5.bnrmb(serverClientRandom, 0, serverClientRandom.Length);
                    serverIv = new byte[cipher.wjcrm];
                    Array.Copy(md5.utsac(), 0, serverIv, 0, cipher.wjcrm);
                }
            }

            var clientMac = new MacFactory(cipher.vxect, clientMacKey);
            var serverMac = new MacFactory(cipher.vxect, serverMacKey);
            switch (cipher.qsxej)
            {
                case kkmjj.zghvu:
                    CreateBlockCiphers(clientMac, serverMac, clientKey, serverKey, clientIv, serverIv);
                    break;

                case kkmjj.iasew:
                    CreateStreamCiphers(clientMac, serverMac, clientKey, serverKey);
                    break;

                // There is no tmoie case here, so an AEAD cipher under cdpje throws.
                default:
                    throw new NotSupportedException(ex.fm(64582));
            }
        }

        private void CreateBlockCiphers(MacFactory clientMac, MacFactory serverMac, byte[] clientKey, byte[] serverKey, byte[] clientIv, byte[] serverIv)
        {
            eulmv blockCipher;
            switch (cipher.zgieu)
            {
                case owwen.avbdc:
                    blockCipher = new eulmv(Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.Twofish);
                    break;

                case owwen.dtqgz:
                    blockCipher = new eulmv(Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.RC2);
                    break;

                case owwen.pthux:
                    blockCipher = new eulmv(Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.TripleDES);
                    break;

                case owwen.lqqqm:
                    blockCipher = new eulmv(Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.AES);
                    break;

                case owwen.ariqh:
                    blockCipher = new eulmv(Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.DES);
                    break;

                default:
                    throw new NotSupportedException(ex.fm(64582));
            }

            // wjcrm is in bytes and cmavz in bits, so 16 becomes 128.
            blockCipher.cmavz = cipher.wjcrm * 8;
            blockCipher.inuti = System.Security.Cryptography.PaddingMode.None;
            // One eulmv is rekeyed for each direction. The local side's key and IV are set just
            // before the encrypting transform eoajr is taken for writing, and the peer's are set
            // just before giwhd is taken for reading.
            switch (connectionEnd)
            {
                case Rebex.Net.TlsConnectionEnd.Server:
                    blockCipher.dataq(serverKey);
                    blockCipher.sdpsg(serverIv);
                    writeCipher = new vnapv(serverMac.Create(protocol), blockCipher.eoajr(), cipher.bpwdv, protocol);
                    blockCipher.dataq(clientKey);
                    blockCipher.sdpsg(clientIv);
                    readCipher = new mlwfk(clientMac.Create(protocol), blockCipher.giwhd(), cipher.bpwdv, protocol);
                    break;

                case Rebex.Net.TlsConnectionEnd.Client:
                    blockCipher.dataq(clientKey);
                    blockCipher.sdpsg(clientIv);
                    writeCipher = new vnapv(clientMac.Create(protocol), blockCipher.eoajr(), cipher.bpwdv, protocol);
                    blockCipher.dataq(serverKey);
                    blockCipher.sdpsg(serverIv);
                    readCipher = new mlwfk(serverMac.Create(protocol), blockCipher.giwhd(), cipher.bpwdv, protocol);
                    break;

                default:
                    throw new NotSupportedException(ex.fm(978));
            }
        }

        /// <summary>
        /// Assigns client or server material to write and read by connection end. lqqqm then builds
        /// the transforms through saqgd with wjcrm and wkrdo, and bzxmi builds them with qzcct and
        /// biyyd. The IVs go to the record objects, and no MAC factory is involved.
        /// </summary>
        private void CreateAeadCiphers(byte[] clientKey, byte[] serverKey, byte[] clientIv, byte[] serverIv)
        {
            byte[] writeKey;
            byte[] writeIv;
            byte[] readKey;
            byte[] readIv;
            switch (connectionEnd)
            {
                case Rebex.Net.TlsConnectionEnd.Server:
                    writeKey = serverKey;
                    writeIv = serverIv;
                    readKey = clientKey;
                    readIv = clientIv;
                    break;

                case Rebex.Net.TlsConnectionEnd.Client:
                    writeKey = clientKey;
                    writeIv = clientIv;
                    readKey = serverKey;
                    readIv = serverIv;
                    break;

                default:
                    throw new NotSupportedException(ex.fm(978));
            }

            switch (cipher.zgieu)
            {
                case owwen.lqqqm:
                    {
                        var encryptor = saqgd.svecv(writeKey, cipher.wjcrm, cipher.wkrdo);
                        var decryptor = saqgd.rfblc(readKey, cipher.wjcrm, cipher.wkrdo);
                        writeCipher = new hjhdl(encryptor, writeIv);
                        readCipher = new jialj(decryptor, readIv);
                        return;
                    }
                case owwen.bzxmi:
                    {
                        var encryptor = new qzcct(writeKey);
                        var decryptor = new biyyd(readKey);
                        writeCipher = new umuhm(encryptor, writeIv);
                        readCipher = new mvfjy(decryptor, readIv);
                        return;
                    }
                default:
                    throw new NotSupportedException(ex.fm(64582));
            }
        }

        private void CreateStreamCiphers(MacFactory clientMac, MacFactory serverMac, byte[] clientKey, byte[] serverKey)
        {
            switch (cipher.zgieu)
            {
                // Only ArcFour is accepted, and it takes no IV. As with block ciphers, the local
                // key is set before the write transform is taken and the peer's key before the
                // read transform.
                case owwen.ArcFour:
                    {
                        var streamCipher = new eulmv(Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.ArcFour);
                        switch (connectionEnd)
                        {
                            case Rebex.Net.TlsConnectionEnd.Server:
                                streamCipher.dataq(serverKey);
                                writeCipher = new vnapv(serverMac.Create(protocol), streamCipher.eoajr(), cipher.bpwdv, protocol);
                                streamCipher.dataq(clientKey);
                                readCipher = new mlwfk(clientMac.Create(protocol), streamCipher.giwhd(), cipher.bpwdv, protocol);
                                return;
                            case Rebex.Net.TlsConnectionEnd.Client:
                                streamCipher.dataq(clientKey);
                                writeCipher = new vnapv(clientMac.Create(protocol), streamCipher.eoajr(), cipher.bpwdv, protocol);
                                streamCipher.dataq(serverKey);
                                readCipher = new mlwfk(serverMac.Create(protocol), streamCipher.giwhd(), cipher.bpwdv, protocol);
                                return;
                            default:
                                throw new NotSupportedException(ex.fm(978));
                        }
                    }
                default:
                    throw new NotSupportedException(ex.fm(64582));
            }
        }

        /// <summary>
        /// Picks the signature hash and the hashing id for the given key algorithm.
        /// </summary>
        public void sverq(Rebex.Security.Certificates.KeyAlgorithm keyAlgorithm, Rebex.Security.Certificates.SignatureHashAlgorithm preferredHash, oukre<byte> supportedHashes, out Rebex.Security.Certificates.SignatureHashAlgorithm signatureHash, out Rebex.Security.Cryptography.HashingAlgorithmId hashId)
        {
            if (keyAlgorithm == Rebex.Security.Certificates.KeyAlgorithm.DSA)
            {
                // DSA keys use SHA1 if the protocol orders below gnfgu or the peer's list allows
                // SHA1 for DSA; otherwise the handshake fails.
                if (protocol < thyss.gnfgu || ekhtm.aogmw(supportedHashes, keyAlgorithm, Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1))
                {
                    hashId = Rebex.Security.Cryptography.HashingAlgorithmId.SHA1;
                    signatureHash = Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1;
                    return;
                }
                throw new xcnfi(cisrz.HandshakeFailure, ex.fm(691));
            }

            // For other key types, cdpje, xgomx and occvj get MD5SHA1 with hashId None, which is
            // the case where dekny builds the combined hash. gnfgu takes what ekhtm.ssttw picks
            // and fails if that is Unsupported.
            switch (protocol)
            {
                case thyss.cdpje:
                case thyss.xgomx:
                case thyss.occvj:
                    hashId = Rebex.Security.Cryptography.HashingAlgorithmId.None;
                    signatureHash = Rebex.Security.Certificates.SignatureHashAlgorithm.MD5SHA1;
                    return;

                case thyss.gnfgu:
                    signatureHash = ekhtm.ssttw(supportedHashes, keyAlgorithm, preferredHash);
                    if (signatureHash == Rebex.Security.Certificates.SignatureHashAlgorithm.Unsupported)
                        throw new xcnfi(cisrz.HandshakeFailure, ex.fm(691));
                    hashId = dttrr.fheho(signatureHash);
                    return;
            }

            throw new NotSupportedException(ex.fm(629));
        }

        /// <summary>
        /// Each branch hashes GetBuffer only up to Length, because the stream's buffer can be
        /// longer than the data written.
        /// </summary>
        public byte[] dekny(MemoryStream handshakeMessages, Rebex.Security.Cryptography.HashingAlgorithmId hashId)
        {
            byte[] result;
            if (protocol == thyss.cdpje)
            {
                using (var ssl3Hash = new wttsb(Rebex.Security.Certificates.SignatureHashAlgorithm.MD5SHA1))
                {
                    ssl3Hash.bnrmb(handshakeMessages.GetBuffer(), 0, (int)handshakeMessages.Length);
                    // cdpje runs the transcript through wttsb and finishes it with the master
                    // secret.
                    result = ssl3Hash.rbuvr(masterSecret);
                }

                return result;
            }

            // A hashId of None means separate MD5 (through Md5Variant) and SHA1 digests, combined
            // by skrwl.izzgi.
            if (hashId == Rebex.Security.Cryptography.HashingAlgorithmId.None)
            {
                byte[] data = handshakeMessages.GetBuffer();
                byte[] md5Value;
                using (var md5 = new ncela(Md5Variant))
                {
                    md5Value = md5.viqbe(data, 0, (int)handshakeMessages.Length);
                }

                byte[] sha1Value;
                using (var sha1 = new ncela(Rebex.Security.Cryptography.HashingAlgorithmId.SHA1))
                {
                    sha1Value = sha1.viqbe(data, 0, (int)handshakeMessages.Length);
                }

                return skrwl.izzgi(md5Value, sha1Value);
            }

            using (swdjt hash = new ncela(hashId).qucvg())
            {
                hash.bnrmb(handshakeMessages.GetBuffer(), 0, (int)handshakeMessages.Length);
                result = hash.utsac();
            }

            return result;
        }

        /// <summary>
        /// Computes Finished verify data for the given sender. Under gnfgu, xgomx and occvj it is
        /// 12 PRF bytes from the master secret, a sender-specific label and the transcript hash.
        /// Under cdpje it is the transcript plus a four-byte sender code, fed through wttsb and
        /// finished with the master secret.
        /// </summary>
        public byte[] yqaob(MemoryStream handshakeMessages, Rebex.Net.TlsConnectionEnd sender)
        {
            Rebex.Security.Certificates.SignatureHashAlgorithm prfHash;
            switch (protocol)
            {
                case thyss.gnfgu:
                    prfHash = cipher.cjvvd;
                    break;
                case thyss.xgomx:
                case thyss.occvj:
                    prfHash = Rebex.Security.Certificates.SignatureHashAlgorithm.MD5SHA1;
                    break;
                case thyss.cdpje:
                    {
                        byte[] senderCode;
                        if (sender == Rebex.Net.TlsConnectionEnd.Client)
                            senderCode = new byte[] { 67, 76, 78, 84 };
                        else
                            senderCode = new byte[] { 83, 82, 86, 82 };
                        byte[] verifyData;
                        using (var ssl3Hash = new wttsb(Rebex.Security.Certificates.SignatureHashAlgorithm.MD5SHA1))
                        {
                            ssl3Hash.bnrmb(handshakeMessages.GetBuffer(), 0, (int)handshakeMessages.Length);
                            ssl3Hash.bnrmb(senderCode, 0, senderCode.Length);
                            verifyData = ssl3Hash.rbuvr(masterSecret);
                        }

                        return verifyData;
                    }
                default:
                    throw new NotSupportedException(ex.fm(629));
            }

            string label;
            if (sender == Rebex.Net.TlsConnectionEnd.Client)
                label = ex.fm(998);
            else
                label = ex.fm(1014);
            byte[] handshakeHash;
            using (var hash = new wttsb(prfHash))
            {
                hash.bnrmb(handshakeMessages.GetBuffer(), 0, (int)handshakeMessages.Length);
                handshakeHash = hash.utsac();
            }

            // The PRF hash also hashes the transcript, so gnfgu follows cjvvd and the older
            // protocols use MD5SHA1 for both.
            var prf = new uljwv(prfHash, masterSecret, label, handshakeHash);
            return prf.GetBytes(12);
        }

        /// <summary>
        /// Used only by nonoe when a transcript is supplied; it hashes the transcript with the same
        /// hash the PRF uses for that protocol.
        /// </summary>
        private byte[] GetSessionHash(MemoryStream handshakeMessages)
        {
            Rebex.Security.Certificates.SignatureHashAlgorithm hashAlgorithm;
            switch (protocol)
            {
                case thyss.gnfgu:
                    hashAlgorithm = cipher.cjvvd;
                    break;
                case thyss.xgomx:
                case thyss.occvj:
                    hashAlgorithm = Rebex.Security.Certificates.SignatureHashAlgorithm.MD5SHA1;
                    break;
                default:
                    throw new NotSupportedException(ex.fm(629));
            }

            using (var hash = new wttsb(hashAlgorithm))
            {
                hash.bnrmb(handshakeMessages.GetBuffer(), 0, (int)handshakeMessages.Length);
                return hash.utsac();
            }
        }
    }
}
