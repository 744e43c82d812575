namespace gjgit
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Rebex;
    using Rebex.Net;
    using Rebex.Security.Cryptography;

    /// <summary>
    /// Represents state in which client waits for ServerHello message.
    /// </summary>
    internal partial class qcrfv : rcgbz
    {
        /// <summary>
        /// Pairs the server's key share with the offered PSK it selected. Either may be empty:
        /// there is no key share when the server picks a PSK and omits one, and there is no PSK
        /// when none was selected.
        /// </summary>
        private class vaytt
        {
            public ixpql<cdjdm> ejvjx { get; set; }
            public ixpql<empke> xctdh { get; set; }
        }

        private mnrgb qzdko(vaytt keyShareAndPsk, kjxrf version, ixomp group, oeaoq cipherSuite)
        {
            egoej.ubmuc(hzeqo, LogLevel.Info, "TLS", "Negotiating {0}, {1}, {2}.", new object[] { bqkqs.gxvir(version), bqkqs.btevq(group), bqkqs.lqomg(cipherSuite) });
            // Resumption details are logged only when the server selected a PSK. The mode depends
            // on whether it also sent a key share.
            if (keyShareAndPsk.xctdh.szlgi)
            {
                var mode = keyShareAndPsk.ejvjx.szlgi ? eptfg.hvdvn : eptfg.xzajf;
                egoej.ubmuc(hzeqo, LogLevel.Info, "TLS", "Trying to resume session using PSK ticket in {0} mode.", new object[] { bqkqs.kbzqm(mode) });
                if (egoej.arnrv(hzeqo, LogLevel.Verbose))
                {
                    var ticket = keyShareAndPsk.xctdh.sqndw().iruuh;
                    egoej.fooor(hzeqo, LogLevel.Verbose, "TLS", vrqrg.uygol("PSK session ticket (created: {0:yyyy-MM-dd HH:mm:ss}, valid to: {1:yyyy-MM-dd HH:mm:ss}).", new object[] { ticket.ynthn, ticket.xnnio }), ticket.yqvqm.hjjzp);
                }
            }

            return mnrgb.npvfy;
        }

        private static ovpwz<kjxrf> wqgmn(gpuim serverHello)
        {
            // The Random field of the ServerHello message MUST NOT contain the old TLS version (downgrade) flag,
            // see https://tools.ietf.org/html/rfc8446#section-4.1.3.
            if (serverHello.fkszi())
            {
                return (ovpwz<kjxrf>)tuhax.vdlpv("ClientWaitForServerHelloState/checkServerHelloVersion - ServerHello message - found old TLS version flag in the Random value.");
            }

            // HelloRetryRequest messages MUST have SupportedVersions extension, see
            // https://tools.ietf.org/html/rfc8446#section-4.2.1.
            var supportedVersions = serverHello.zxtvg(dvrvz.kaadr);
            // Exactly one SupportedVersions extension is required. Both a missing one and
            // duplicates are rejected.
            if (supportedVersions.Any() is false || supportedVersions.Count() > 1)
            {
                return (ovpwz<kjxrf>)tuhax.vdlpv("ClientWaitForServerHelloState/checkServerHelloVersion - SupportedVersions extension - invalid number of extensions (expected 1).");
            }

            var supportedVersionsExtension = supportedVersions.Single().updbg<inoug>();
            // The selected version has to be valid before jorvj is read and compared.
            if (supportedVersionsExtension.bppyf is false)
            {
                return (ovpwz<kjxrf>)tuhax.vdlpv("ClientWaitForServerHelloState/checkServerHelloVersion - SupportedVersions extension - SupportedVersions does not have valid SelectedVersion property.");
            }

            // https://tools.ietf.org/html/rfc8446#section-4.2.1
            if (supportedVersionsExtension.jorvj != kjxrf.odjte)
            {
                return (ovpwz<kjxrf>)tuhax.vdlpv("ClientWaitForServerHelloState/checkServerHelloVersion - SupportedVersions extension - expected TLS 1.3 version.");
            }

            return (ovpwz<kjxrf>)supportedVersionsExtension.jorvj;
        }

        private ovpwz<zywmx> tzzzq(zywmx clientHello, HashingAlgorithmId hashAlgorithmId)
        {
            // The hash instance is disposed as soon as nfban returns, so the result must not hold
            // on to it.
            using (HashingAlgorithm hashAlgorithm = sklvn.jwftw(hashAlgorithmId))
            {
                return (ovpwz<zywmx>)clientHello.nfban(hashAlgorithm);
            }
        }

        private static ovpwz<oeaoq> xbbll(gpuim serverHello, zywmx clientHello)
        {
            // The session echo is checked first, then compression, then the cipher suite. Only the
            // cipher suite is carried in the final result.
            var sessionAndCompression = ncavr.vqzvo(
                qocny(serverHello, clientHello),
                legacySession => nwgyw(serverHello),
                (legacySession, compression) => new { legacySession, compression });

            return ncavr.vqzvo(
                sessionAndCompression,
                checks => emezs(serverHello, clientHello),
                (checks, cipherSuite) => cipherSuite);
        }

        private ovpwz<mnrgb> ixyyi()
        {
            // https://tools.ietf.org/html/rfc8446#section-4.1.4
            // Clients MUST abort the handshake with an "unexpected_message" alert if the client receives a second HelloRetryRequest
            if (this.gkiye<gpuim>().Count() == 1)
            {
                return ncavr.ppjrd(mnrgb.npvfy);
            }

            return (ovpwz<mnrgb>)tuhax.pcbme("ClientWaitForServerHelloState/checkIsFirstHelloRetry - HelloRetryRequest message - received HelloRetryRequestMessage, but one was already processed.");
        }

        private IEnumerable<skkvl> guwax(zywmx clientHello, ixpql<yvxrx> cookie, ipwmq helloRetryKeyShare)
        {
            // TLS endpoints that receive a HelloRetryRequest obtain a new ClientHello.  
            // A TLS endpoint could receive multiple HelloRetryRequest messages in which case it would have to generate a
            // new ClientHello with an updated version on each response translation.
            // - https://tools.ietf.org/html/rfc8446#section-4.1.4
            // - https://tools.ietf.org/html/rfc8446#appendix-E.1
            // - https://tools.ietf.org/html/rfc8446#section-4.4.1
            var keyShareStore = this.ccpdm<lpaou>().sqndw();

            // A new key pair is made for the group the retry request names. It is added to the
            // store so icpnv can use it once the real ServerHello arrives.
            var keyShare = dkcth.aeyhs(helloRetryKeyShare.whcbi);
            keyShareStore.ntluh(keyShare);

            // Update a ClientHello to include a new KeyShare extension and the Cookie extension (if present).
            var keyShareExtension = new mxetm((fdcts<yfuyv>)new yfuyv[] { new yfuyv(helloRetryKeyShare.whcbi, keyShare.zkzwx) });
            // The old Cookie and KeyShare extensions are removed so the updated ClientHello
            // carries only the new key share. A cookie is added back only if the retry request
            // sent one.
            var extensions = gvguv.tozch<skkvl>(clientHello.frrac.Where(x => x.veiuz is not dvrvz.ablnv && x.veiuz is not dvrvz.witgt), keyShareExtension);

            return cookie.jynwv<IEnumerable<skkvl>>(x => gvguv.tozch<skkvl>(extensions, x), () => extensions);
        }

        private static ovpwz<ixpql<yvxrx>> qkxkl(gpuim serverHello)
        {
            var cookies = serverHello.zxtvg(dvrvz.ablnv);
            // Cookie is optional but may occur at most once. When it is absent, the result is an
            // empty value rather than a failure.
            if (cookies.Count() > 1)
            {
                return (ovpwz<ixpql<yvxrx>>)tuhax.vdlpv("ClientWaitForServerHelloState/tryParseServerCookie - Cookie extension - invalid number of extensions (expected max 1).");
            }

            var cookie = cookies.SingleOrDefault();
            return (ovpwz<ixpql<yvxrx>>)(cookie != null ? gzeds.osueu<yvxrx>(cookie.updbg<yvxrx>()) : gzeds.zrnnf<yvxrx>());
        }

        private static ovpwz<ipwmq> kvrkh(gpuim helloRetryRequest)
        {
            var keyShares = helloRetryRequest.zxtvg(dvrvz.witgt);
            // A retry request must carry exactly one KeyShare extension, which names the group to
            // retry with.
            if (keyShares.Count() != 1)
            {
                return (ovpwz<ipwmq>)tuhax.vdlpv("ClientWaitForServerHelloState/parseHelloRetryKeyShare - KeyShare extension - invalid number of extensions (expected 1).");
            }

            return (ovpwz<ipwmq>)keyShares.First().updbg<ipwmq>();
        }

        private static ovpwz<mnrgb> gsxpb(ipwmq helloRetryKeyShare, jebjx clientKeyShares)
        {
            // The group requested by the retry is checked against the groups in the client's own
            // KeyShare extension.
            if (clientKeyShares.qxkst.qvrsi(x => x == helloRetryKeyShare.whcbi) is false)
            {
                return (ovpwz<mnrgb>)mnrgb.npvfy;
            }

            return (ovpwz<mnrgb>)tuhax.vdlpv("ClientWaitForServerHelloState/checkHelloRetryKeyShare - KeyShare extension - unexpected KeyShareEntry. KeyShareClientHello extension does not allow server entry.");
        }

        #region Compute KeyShare and HandshakeHash for ServerHello message.

        // The Handshake transcript is then initialized with the relevant fields of HelloRetryRequest, and the message is appended to the transcript.
        // The hash of the ClientHello1 has been replaced with a special synthetic handshake message (message_hash) containing Hash(ClientHello1).
        // - https://tools.ietf.org/html/rfc8446#appendix-E.1
        private ovpwz<ydsum> bmysl(oeaoq cipherSuite)
        {
            return ncavr.ppjrd(sklvn.mhywf(cipherSuite));
        }

        private ovpwz<mnrgb> tbfbh(ydsum handshakeHash)
        {
            // icpnv reads this hash through xndrc.sqndw(), so this step has to run before the
            // secrets are computed.
            xndrc = gzeds.osueu(handshakeHash);
            return (ovpwz<mnrgb>)mnrgb.npvfy;
        }

        #endregion

        #region Compute SharedSecret/PskKey for ServerHello

        private ovpwz<htzma> icpnv(htzma secrets, ixpql<cdjdm> serverKeyShare, oeaoq cipherSuite)
        {
            var keyShareStore = this.ccpdm<lpaou>().sqndw();
            try
            {
                ixomp? group = null;
                ixpql<jqqyp> keyExchange = ixpql<jqqyp>.agsyy;
                // If the server sent no key share (PSK only), group stays null and keyExchange
                // stays empty. imztg receives them that way.
                serverKeyShare.hghdx(x => { group = x.kjdjt; keyExchange = x.haxqo(); }, () => { });

                htzma result = zfluc.imztg(secrets, xndrc.sqndw(), keyExchange, group, cipherSuite);
                // The result is also kept in nxvtp, not only returned.
                nxvtp = (ixpql<htzma>)result;
                return (ovpwz<htzma>)result;
            }
            finally
            {
                // The store cleanup runs whether or not the derivation throws, so it happens
                // exactly once per call.
                keyShareStore.ocrvn();
            }
        }

        #endregion

        private ovpwz<vaytt> ngnqc(gpuim serverHello, zywmx clientHello)
        {
            var keyShares = serverHello.zxtvg(dvrvz.witgt);
            var preSharedKeys = serverHello.zxtvg(dvrvz.fwuxa);

            // 4.  If the client has not sent a "pre_shared_key" extension, it
            //     MUST immediately abort the handshake.
            if (!clientHello.gzphm && preSharedKeys.Any())
            {
                return (ovpwz<vaytt>)tuhax.yhceh("ClientWaitForServerHelloState/parseServerKeyShare - PresharedKey extension is not allowed in ServerHello message.");
            }

            ixpql<empke> selectedPsk = ixpql<empke>.agsyy;
            if (preSharedKeys.Any())
            {
                if (preSharedKeys.Count() is not 1)
                {
                    return (ovpwz<vaytt>)tuhax.vdlpv("ClientWaitForServerHelloState/parseServerKeyShare - PresharedKey extension - invalid number of extensions (expected 1).");
                }

                var preSharedKeyExtension = preSharedKeys.First().updbg<aiwms>();
                var selectedIdentity = preSharedKeyExtension.roktl;
                // The server's chosen index must fall within the list of offered PSKs, or the
                // lookup on the next line would go out of range.
                if (selectedIdentity >= ynfgo.Count())
                {
                    return (ovpwz<vaytt>)tuhax.vdlpv("ClientWaitForServerHelloState/parseServerKeyShare - PresharedKeyExtension.SelectedIdentity out of range.");
                }

                var psk = ynfgo[selectedIdentity];

                psk.iruuh.zqmne();
                selectedPsk = (ixpql<empke>)psk;
            }

            ixpql<cdjdm> serverKeyShare = ixpql<cdjdm>.agsyy;
            // A key share is mandatory when no PSK was selected. With a PSK it is optional, but if
            // present there must be exactly one.
            if (preSharedKeys.Any() is false || keyShares.Any())
            {
                if (keyShares.Count() is not 1)
                {
                    return (ovpwz<vaytt>)tuhax.vdlpv("ClientWaitForServerHelloState/parseServerKeyShare - KeyShare extension - invalid number of extensions (expected 1).");
                }

                serverKeyShare = (ixpql<cdjdm>)keyShares.First().updbg<cdjdm>();
            }

            return new ovpwz<vaytt>(new vaytt { ejvjx = serverKeyShare, xctdh = selectedPsk });
        }

        private static ovpwz<mnrgb> nwgyw(gpuim serverHello)
        {
            // https://tools.ietf.org/html/rfc8446#section-4.1.2
            // TLS 1.3 does not support compression.This means that
            // the "legacy_compression_methods" field MUST contain exactly one byte, set to zero (value 0x00).
            // If a TLS 1.3 ClientHello is received with any other value in this field, the server
            // MUST abort the handshake with an "illegal_parameter" alert.
            // 
            // https://tools.ietf.org/html/rfc8446#section-4.1.3
            // A client which receives a legacy_compression_method that is not 0 MUST abort the handshake
            if (serverHello.dkrps is not 0)
            {
                return (ovpwz<mnrgb>)tuhax.vdlpv("ClientWaitForServerHelloState/checkCompressionMethod - ServerHello message - unexpected LegacyCompressionMethod value.");
            }

            return (ovpwz<mnrgb>)mnrgb.npvfy;
        }

        private static ovpwz<oeaoq> emezs(gpuim serverHello, zywmx clientHello)
        {
            // "cipher_suite", which specifies the single cipher
            // suite chosen by the server (see Appendix B.4 for the definition of
            // CipherSuite).
            if (clientHello.mcjpe.mqeie(serverHello.iaenh) is false)
            {
                // The chosen suite must be one the ClientHello offered.
                return (ovpwz<oeaoq>)tuhax.vdlpv("ClientWaitForServerHelloState/checkCipherSuitesServerHello message - unexpected CipherSuite value. ClientHello does not allow cipher suite.");
            }

            return (ovpwz<oeaoq>)(oeaoq)serverHello.iaenh;
        }

        private static ovpwz<mnrgb> tdddy(gpuim serverHello)
        {
            // https://tools.ietf.org/html/rfc7301#section-3.1
            // The "extension_data" field of the ("encrypted_extensions") extension
            // contains a ProtocolNameList value,which MUST contain exactly one
            // ProtocolName.
            if (serverHello.rmpev(dvrvz.fhgnq))
            {
                return (ovpwz<mnrgb>)tuhax.vdlpv("ClientWaitForServerHelloState/checkAlpnExtensionNotPresent - AppLayerProtocolNegotiation extension is not allowed in ServerHello message.");
            }

            return (ovpwz<mnrgb>)mnrgb.npvfy;
        }

        /// <summary>
        /// Checks that the ServerHello message handshake session is equal to ClientHello message handshake session.
        /// </summary>
        /// <param name="serverHello">ServerHello handshake message.</param>
        /// <param name="clientHello">ClientHello handshake message.</param>
        /// <returns>Failing value if the check fails.</returns>
        private static ovpwz<mnrgb> qocny(gpuim serverHello, zywmx clientHello)
        {
            // https://tools.ietf.org/html/rfc8446#section-4.1.2
            // If not empty (a fresh handshake), the client MUST
            // verify that the selected cipher suite is one of those offered
            // in ClientHello.  It MUST verify that the chosen protocol version
            // is TLS 1.3.
            // 
            // https://tools.ietf.org/html/rfc8446#section-4.1.3
            // The client MUST check the legacy_session_id_echo field to
            // determine whether the PSK is to be used with a fresh DH exchange or in
            // a PSK-resumption mode.
            if (serverHello.dcnby.jiybh().SequenceEqual(clientHello.bdbvd.jiybh()) is false)
            {
                return (ovpwz<mnrgb>)tuhax.vdlpv("ClientWaitForServerHelloState/checkLegacySession - ServerHello message - unexpected LegacySessionIdEcho value. ClientHello has different LegacySessionId value.");
            }

            return (ovpwz<mnrgb>)mnrgb.npvfy;
        }

        private ovpwz<mnrgb> edjum(ixpql<empke> selectedPsk, oeaoq cipherSuite)
        {
            return selectedPsk.jynwv<ovpwz<mnrgb>>(
                x =>
                {
                    var hashAlgorithmId = bqkqs.crfsx.evpls(sklvn.iknir(cipherSuite));
                    // A resumed ticket is usable only with a suite that has the same hash. With no
                    // PSK this check always passes.
                    if (hashAlgorithmId != x.iruuh.izqje)
                    {
                        return (ovpwz<mnrgb>)tuhax.vdlpv("ClientHelloState/checkPskTicketSessionAndGivenCipherSuiteHaveSameHashFunction - TLS client - the chosen cipher suite uses different hash function than PSK session ticket.");
                    }

                    return (ovpwz<mnrgb>)mnrgb.npvfy;
                },
                () => (ovpwz<mnrgb>)mnrgb.npvfy);
        }

        /// <summary>
        /// Creates the updated ClientHello message sent in response to a HelloRetryRequest.
        /// </summary>
        private ovpwz<zywmx> ewnrx(zywmx clientHello, gpuim helloRetryRequest, oeaoq cipherSuite, fdcts<skkvl> extensions)
        {
            var hashAlgorithmId = sklvn.eilsg(cipherSuite);

            // vyber jen takove PSK u kterych se hash shoduje s hashem vybraneho cipher suitu...
            empke[] matchingPsks = ynfgo.Where(x => bqkqs.crfsx.evpls(x.iruuh.rhtvj()) == hashAlgorithmId).ToArray();
            // From here on, ynfgo holds only the PSKs that are offered again. If none match, it
            // stays empty.
            ynfgo.ztpag();

            if (!matchingPsks.Any())
            {
                // With no matching PSK, the updated ClientHello has no PSK extension and needs no
                // binder computation. Its suite list is narrowed to the single chosen suite.
                return (ovpwz<zywmx>)new zywmx(clientHello.kzfff, clientHello.gocff, clientHello.bdbvd, (fdcts<ushort>)new ushort[] { (ushort)cipherSuite }, clientHello.fihvx, extensions);
            }

            // The matching PSKs are refilled in the same order they appear in the extension, so a
            // selected identity index still maps to the right entry.
            ynfgo.nzxvs(matchingPsks);

            // https://tools.ietf.org/html/rfc8446#section-4.1.4
            // In addition, in its updated ClientHello, the client SHOULD NOT
            // offer any pre-shared keys associated with a hash other than that of
            // the selected cipher suite.This allows the client to avoid having to
            // compute partial hash transcripts for multiple hashes in the second
            // ClientHello flight.
            aiwms preSharedKeyExtension = snafg.siocy(matchingPsks.Select(x => x.iruuh));
            extensions = extensions.xawxv((fdcts<skkvl>)new skkvl[] { preSharedKeyExtension });

            zywmx clientHello2 = new zywmx(clientHello.kzfff, clientHello.gocff, clientHello.bdbvd, (fdcts<ushort>)new ushort[] { (ushort)cipherSuite }, clientHello.fihvx, extensions, (ixpql<aiwms>)preSharedKeyExtension);
            // qcptl is computed from the finished message, so it must be set after the extension
            // list is final.
            clientHello2.qcptl = cahwh.zthkj(clientHello2);

            // The first ClientHello is followed by the retry request, in that order. This
            // transcript precedes the updated ClientHello in the binder input.
            fdcts<byte> transcript = zaaxh.qzsqv<byte>(clientHello.drdnx, helloRetryRequest.drdnx);

            return snafg.cwcqj(clientHello2, matchingPsks, preSharedKeyExtension.zeuss.rdnqd, transcript, yhgzh);
        }

        private ovpwz<mnrgb> mnozt(ixpql<empke> selectedPsk)
        {
            // This is derived from the selected PSK's ticket and is empty when no PSK was chosen.
            gmjmg = uxgxp.swrwe(selectedPsk, x => x.iruuh);
            return (ovpwz<mnrgb>)mnrgb.npvfy;
        }

        private ovpwz<mnrgb> fnhss(kjxrf version, ixomp group, oeaoq cipherSuite)
        {
            TlsCipher cipher = bqkqs.vqtaa(version, group, cipherSuite);
            // The negotiated cipher is built from the version, group and suite checked above.
            qjhin.qmxof = (ixpql<TlsCipher>)cipher;

            return (ovpwz<mnrgb>)mnrgb.npvfy;
        }
    }
}
