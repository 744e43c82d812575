/*
 * Runs one SSH key exchange for a connection, in either role. ImportPhase must come first: it
 * sorts the local and remote proposals into client and server sides, negotiates every algorithm,
 * throws SshException when any choice is missing, and starts dh with both sides' data.
 * ProcessPacket then feeds the method's own messages to dh, and when dh.izjms returns false
 * DeriveKeys derives keys for both directions. DeriveKeys hands a NEWKEYS message to
 * Connection.ahoyj with a callback that installs the outgoing transform, and stores applyKeysNow
 * for the incoming one. The peer's NEWKEYS runs that delegate, and other packets at that point are
 * rejected as unexpected.
 */
namespace cirmf
{
    using System;
    using System.Linq;
    using Rebex.Net.Protocols.Ssh;
    using Rebex.Security.Cryptography;
    #nullable enable

    internal class xyinp
    {
        /// <summary>
        /// SSH message numbers: 21 is NEWKEYS, and 30 to 49 is the range reserved for the key
        /// exchange method's own messages, which ProcessPacket hands to dh.
        /// </summary>
        private const int NewKeysMessage = 21;
        private const int FirstKexMethodMessage = 30;
        private const int LastKexMethodMessage = 49;

        private readonly wzqot AllAlgs;
        private readonly wtfpz Connection;
        private readonly jngoi Role;
        private readonly string AgreedCipher;
        /// <summary>
        /// The raw proposal payloads of each side, sorted by role in ImportPhase and passed to
        /// dh.roson. The two HashPre fields hold each side's proposal serialized again through
        /// kyrdq.
        /// </summary>
        private byte[]? clientBase;
        private byte[]? serverBase;
        private byte[]? clientHashPre;
        private byte[]? serverHashPre;
        /// <summary>
        /// The negotiation result returned by ImportPhase; DeriveKeys only logs it.
        /// </summary>
        private uddbm? agreed;
        private xkkcm? CipherClientToServer;
        private xkkcm? CipherServerToClient;
        private trexz? CipherClientToServerMac;
        private trexz? CipherServerToClientMac;
        private string? decompress;
        private string? compress;
        /// <summary>
        /// Seeded by the constructor and overwritten from the negotiated proposals on a first
        /// exchange. When it is set, both new transforms get gjumd before xlgcl.
        /// </summary>
        private bool strictRekey;
        private bool wantsExtensionInfo;
        private bnxxf? dh;
        private cdiqt? hostDex;
        /// <summary>
        /// Set at the end of DeriveKeys. Before that, NEWKEYS is rejected; after it, NEWKEYS is
        /// accepted and method messages are rejected.
        /// </summary>
        private bool autoTransportApply;
        /// <summary>
        /// True when the remote proposal's bttxv is set and the two proposals disagree on wqkwc or
        /// bmqds; the next method message is then dropped once.
        /// </summary>
        private bool needReapplyKeys;
        /// <summary>
        /// Installs the incoming transform. DeriveKeys builds it, and the peer's NEWKEYS runs it
        /// once and then clears it.
        /// </summary>
        private Action? applyKeysNow;
        private byte[]? initialSessionId;
        /// <summary>
        /// Returns dh.mqvtn as captured by DeriveKeys, so it is null until keys are derived.
        /// </summary>
        public byte[]? CurSessId => initialSessionId;
        public bool IsStrictKex => strictRekey;
        /// <summary>
        /// strictKex is only a starting value; ImportPhase replaces it when Connection.ebngh is
        /// still null.
        /// </summary>
        public xyinp(wzqot allAlgs, wtfpz connection, jngoi role, string agreedCipher, bool strictKex)
        {
            AllAlgs = allAlgs;
            Connection = connection;
            Role = role;
            AgreedCipher = agreedCipher;
            strictRekey = strictKex;
        }
        /// <summary>
        /// Builds the local proposal. The cipher and MAC lists depend on the cipher given at
        /// construction; the other lists do not.
        /// </summary>
        public oahrh LocalKeyListSet()
        {
            var cipher = AllAlgs.elkvc(AgreedCipher);
            var kex = AllAlgs.egvsb();
            var key = AllAlgs.drutq();
            var mac = AllAlgs.sbsme(AgreedCipher);
            var compr = AllAlgs.mhcod();
            return new oahrh(cipher, kex, key, mac, compr);
        }
        public uddbm ImportPhase(byte[] localBase, byte[] remoteBase, oahrh localKex, oahrh remoteKex)
        {
            HashingAlgorithmId hashId = default;
            int prf = 0, hashSize = 0;
            string? curve = null;
            oahrh clientKex;
            oahrh serverKex;
            // In the jggmd role the peer is the client, so the remote data fills the client slots;
            // in any other role the local data does.
            if (Role == jngoi.jggmd)
            {
                clientBase = remoteBase;
                serverBase = localBase;
                clientKex = remoteKex;
                serverKex = localKex;
            }
            else
            {
                clientBase = localBase;
                serverBase = remoteBase;
                clientKex = localKex;
                serverKex = remoteKex;
            }

            // The server proposal is serialized first and the client one second through the same
            // kyrdq; roson later receives both arrays along with the raw payloads.
            kyrdq pivot = new();
            pivot.ksnqq(serverKex);
            serverHashPre = pivot.ktekz();
            pivot.fbhme();
            pivot.ksnqq(clientKex);
            clientHashPre = pivot.ktekz();
            pivot.fbhme();
            // The ext-info and strict-KEX flags are read only on the first exchange (no session id
            // yet); later rekeys keep the earlier values, the strict one as passed to the
            // constructor.
            if (Connection.ebngh == null)
            {
                wantsExtensionInfo = serverKex.hfbnp(clientKex);
                strictRekey = serverKex.juecl(clientKex);
            }

            // Each negotiation call runs on the server proposal with the client one as argument. A
            // null result means no common choice and is reported by the checks below.
            var kex = serverKex.eygii(clientKex);
            var key = serverKex.rikbu(clientKex);
            // dh is created only when both kex and host key were agreed; otherwise it keeps its
            // previous value, which is null on a fresh instance.
            if (key != null && kex != null)
                dh = Connection.iusav(kex, key);

            var cClientToServer = serverKex.rlzcm(clientKex);
            var cServerToClient = serverKex.hmzru(clientKex);
            var mClientToServer = serverKex.mmszr(clientKex);
            var mServerToClient = serverKex.nzztw(clientKex);
            // The second argument is true exactly for the direction this side sends in:
            // client-to-server for a role other than jggmd, server-to-client for jggmd.
            CipherClientToServer = AllAlgs.cuffq(cClientToServer, Role != jngoi.jggmd);
            CipherServerToClient = AllAlgs.cuffq(cServerToClient, Role == jngoi.jggmd);
            // A cipher whose hqreq is set gets no separate MAC. DeriveKeys then skips the E or F
            // key for that direction, and the MAC checks below accept the null.
            CipherClientToServerMac = CipherClientToServer != null && CipherClientToServer.hqreq ? null : AllAlgs.komei(mClientToServer);
            CipherServerToClientMac = CipherServerToClient != null && CipherServerToClient.hqreq ? null : AllAlgs.komei(mServerToClient);
            decompress = serverKex.bwoht(clientKex);
            compress = serverKex.orcbk(clientKex);
            // The checks run only after every choice is made, in this order: host key, kex, both
            // ciphers, both MACs, decompress, compress. Each one logs the client's offered list
            // for that item and throws.
            if (key == null)
            {
                Connection.lwtsx(ydrnb.gczbu, "SSH KEX failure: Agreed no Server Host Key algorithm. Client proposed {0}", new object[] { string.Join(", ", clientKex.azdcp) });
                throw new SshException(true, true, yecat.dsyea, "Invalid agreed algorithm");
            }

            // Example: if kex is agreed but Connection.iusav returns null, dh stays null and this
            // check still fails the exchange.
            if (kex == null || dh == null)
            {
                Connection.lwtsx(ydrnb.gczbu, "SSH KEX failure: Agreed no KEX algorithm. Client proposed {0}", new object[] { string.Join(", ", clientKex.blnyf) });
                throw new SshException(true, true, yecat.dsyea, "Invalid agreed KEX algorithm");
            }

            if (CipherClientToServer == null)
            {
                Connection.lwtsx(ydrnb.gczbu, "SSH KEX failure: Agreed no Cipher algorithm {0}", new object[] { string.Join(", ", clientKex.fncys) });
                throw new SshException(true, true, yecat.dsyea, Consts.oyxkr);
            }

            if (CipherServerToClient == null)
            {
                Connection.lwtsx(ydrnb.gczbu, "SSH KEX failure: Agreed no Cipher algorithm {0}", new object[] { string.Join(", ", clientKex.giwdy) });
                throw new SshException(true, true, yecat.dsyea, Consts.oyxkr);
            }

            if (CipherClientToServerMac == null && !CipherClientToServer.hqreq)
            {
                Connection.lwtsx(ydrnb.gczbu, "SSH KEX failure: Agreed no MAC algorithm {0}", new object[] { string.Join(", ", clientKex.wdwfl) });
                throw new SshException(true, true, yecat.dsyea, Consts.yzuif);
            }

            if (CipherServerToClientMac == null && !CipherServerToClient.hqreq)
            {
                Connection.lwtsx(ydrnb.gczbu, "SSH KEX failure: Agreed no MAC algorithm {0}", new object[] { string.Join(", ", clientKex.nbhtx) });
                throw new SshException(true, true, yecat.dsyea, Consts.yzuif);
            }

            if (decompress == null)
            {
                Connection.lwtsx(ydrnb.gczbu, "SSH KEX failure: Agreed no decompress algorithm {0}", new object[] { string.Join(", ", clientKex.yxfsw) });
                throw new SshException(true, true, yecat.dsyea, Consts.hfupm);
            }

            if (compress == null)
            {
                Connection.lwtsx(ydrnb.gczbu, "SSH KEX failure: Agreed no compress algorithm {0}", new object[] { string.Join(", ", clientKex.srxvl) });
                throw new SshException(true, true, yecat.dsyea, Consts.hfupm);
            }

            // Example: the peer sets bttxv and the proposals differ on wqkwc. Then
            // guessedAlgFailed is true, needReapplyKeys is true, and ProcessPacket discards the
            // first method message.
            var guessedAlgFailed = serverKex.wqkwc != clientKex.wqkwc || serverKex.bmqds != clientKex.bmqds;
            needReapplyKeys = remoteKex.bttxv & guessedAlgFailed;
            // hostDex depends only on the agreed kex name; DeriveKeys later reads its mffjp to key
            // the kdf.
            hostDex = AllAlgs.xymdo(kex);
            if (hostDex == null)
                throw new SshException(false, yecat.dsyea, "Key to host key encrypt");

            // jnnhc fills hashId, prf, hashSize and curve by reference while returning kexImpl.
            Rebex.Net.SshKeyExchangeAlgorithm kexImpl = uddbm.jnnhc(kex, ref hashId, ref prf, ref hashSize, ref curve);
            Rebex.Net.SshHostKeyAlgorithm shaImpl = uddbm.ebxzv(key);
            // Each compression flag is true when the chosen name differs from Consts.ggdxrc.
            agreed = new uddbm(CipherServerToClientMac, CipherClientToServerMac, CipherServerToClient, CipherClientToServer, kexImpl, kex, shaImpl, key, compress != Consts.ggdxrc, decompress != Consts.ggdxrc, strictRekey);
            Connection.lwtsx(ydrnb.gczbu, "Local Algorithms selected: kex - {0} key - {1}", new object[] { kex, key });
            // roson starts the kex method with the host-key helper and both sides' raw and
            // serialized proposals; the method's replies come back through ProcessPacket.
            dh.roson(hostDex, clientBase, serverBase, clientHashPre, serverHashPre);
            return agreed;
        }

        /// <summary>
        /// Called from ProcessPacket only after ImportPhase has set dh, hostDex and both ciphers,
        /// and only once dh.izjms returns false.
        /// </summary>
        private void DeriveKeys()
        {
            // The shared secret from dh.okwse is converted by iqdtt.fvbec and, together with
            // hostDex.mffjp, keys the kdf.
            byte[] sharedSecret = iqdtt.fvbec(dh.okwse);
            initialSessionId = dh.mqvtn;
            // On a first exchange Connection.ebngh is null, so this exchange's dh.mqvtn becomes
            // the session id. On a rekey the existing id is kept, while the new value still goes
            // to the kdf.
            byte[] sessionId = Connection.ebngh ?? initialSessionId;
            ufxvk kdf = new(new maacc(hostDex.mffjp, sharedSecret), initialSessionId, sessionId);
            // Each direction and each derived value takes its own letter from A to F, so no two
            // keys come from the same input. Each length comes from the cipher or MAC being keyed.
            CipherClientToServer.ngdgg(kdf.tfcdd('A', CipherClientToServer.xjkqp));
            CipherServerToClient.ngdgg(kdf.tfcdd('B', CipherServerToClient.xjkqp));
            CipherClientToServer.uzugs(kdf.tfcdd('C', CipherClientToServer.ekzjl));
            CipherServerToClient.uzugs(kdf.tfcdd('D', CipherServerToClient.ekzjl));
            if (!CipherClientToServer.hqreq)
                CipherClientToServerMac.bkaqm = kdf.tfcdd('E', CipherClientToServerMac.mpaft);
            if (!CipherServerToClient.hqreq)
                CipherServerToClientMac.bkaqm = kdf.tfcdd('F', CipherServerToClientMac.mpaft);

            xkkcm outgoingCipher, incomingCipher;
            trexz? outgoingMac, incomingMac;
            string? outgoingCompression, incomingCompression;
            // Example: in the jggmd role the local side sends server-to-client, so outgoing uses
            // CipherServerToClient and compress. Any other role takes the client-to-server set and
            // decompress.
            if (Role == jngoi.jggmd)
            {
                outgoingCompression = compress;
                incomingCompression = decompress;
                outgoingCipher = CipherServerToClient;
                incomingCipher = CipherClientToServer;
                outgoingMac = CipherServerToClientMac;
                incomingMac = CipherClientToServerMac;
            }
            else
            {
                outgoingCompression = decompress;
                incomingCompression = compress;
                outgoingCipher = CipherClientToServer;
                incomingCipher = CipherServerToClient;
                outgoingMac = CipherClientToServerMac;
                incomingMac = CipherServerToClientMac;
            }

            zvcce newKeys = new();
            // The callback builds the outgoing transform from Connection.dpurc and installs it
            // with ycdqd. The compression level stays null when Consts.ggdxrc was chosen.
            Connection.ahoyj(newKeys, delegate
            {
                uukzu current = Connection.dpurc;
                int? compressionLevel = outgoingCompression != Consts.ggdxrc ? AllAlgs.yvcfb(outgoingCompression) : null;
                uukzu transform = outgoingCipher.zjccc(current, outgoingMac, compressionLevel);
                if (strictRekey)
                    transform.gjumd();
                transform.xlgcl();
                Connection.ycdqd(transform);
                // Extension info is handed to ahoyj only from inside this callback, after ycdqd
                // has installed the new outgoing transform, and only in the jggmd role when the
                // first exchange asked for it.
                if (wantsExtensionInfo && Role == jngoi.jggmd)
                {
                    string[] av = AllAlgs.tuenm();
                    ohbdz extensionInfo = new();
                    extensionInfo.slvgw(av);
                    Connection.ahoyj(extensionInfo, null);
                }
            });
            Connection.lwtsx(ydrnb.gczbu, "SSH Local KEX done, cs2c: {0}", new object[] { agreed });
            // The incoming side is only prepared here. brbso runs when the peer's NEWKEYS arrives,
            // so until then incoming packets keep the earlier transform.
            applyKeysNow = delegate
            {
                uukzu transform = incomingCipher.fiecl(Connection.uredl, incomingMac, incomingCompression != Consts.ggdxrc);
                if (strictRekey)
                    transform.gjumd();
                transform.xlgcl();
                Connection.brbso(transform);
            };
            autoTransportApply = true;
        }

        /// <summary>
        /// Any SshException is wrapped again, and any other exception becomes an SshException
        /// naming Kexer.ProcessPacket. A packet that reaches no return ends in the
        /// unexpected-packet error.
        /// </summary>
        internal void ProcessPacket(rtjnw pktType, kyrdq pktData)
        {
            try
            {
                if ((int)pktType == NewKeysMessage)
                {
                    if (autoTransportApply)
                    {
                        // The NEWKEYS payload goes through the zvcce constructor and the result is
                        // discarded. A second NEWKEYS finds applyKeysNow null, and the resulting
                        // exception passes through the generic catch.
                        new zvcce(pktData);
                        applyKeysNow!.Invoke();
                        applyKeysNow = null;
                        return;
                    }
                }
                else if (!autoTransportApply && (int)pktType >= FirstKexMethodMessage && (int)pktType <= LastKexMethodMessage)
                {
                    // Reached only for types 30 to 49 before keys are derived; a NEWKEYS in that
                    // phase falls through to the unexpected-packet error.
                    if (needReapplyKeys)
                    {
                        needReapplyKeys = false;
                        return;
                    }

                    // Keys are derived only when izjms returns false for a message.
                    if (!dh.izjms(pktType, pktData))
                        DeriveKeys();
                    return;
                }
            }
            catch (SshException e)
            {
                throw new SshException(e);
            }
            catch (Exception e)
            {
                throw new SshException(false, yecat.dsyea, "Kexer.ProcessPacket", e);
            }

            // Reached for NEWKEYS before keys exist and for any other type, including method
            // messages after DeriveKeys.
            throw new SshException(true, yecat.gotwx, "Unexpected packet received during key exchange.");
        }
    }
}
