/*
 * Builds and sends the TLS 1.3 ClientHello that opens a client handshake. The zgzwp override
 * records the incoming message and builds the hello through CreateClientHello. It then sends the
 * hello, records it, and moves to the next state. CreateClientHello stores the settings, builds
 * random values, key shares and extensions in a fixed order, and lets optional parameters adjust
 * them. When any PSK mode is valid, AddPskBinders finishes the hello through semrq.epbrk.
 */
namespace niwbg {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Rebex.Net;

    internal class apmhh : yokgx {
        private readonly fcegq pskBinderService;
        private readonly mpcrx keyPairGenerator;
        private readonly bzuls randomBytesGenerator;
        private readonly lbrcr pskTicketService;

        /// <summary>
        /// Every collaborator is checked for null. The base state is created with no previous state
        /// (zgxpz.kgujt) and the state id gtdnp.auwha.
        /// </summary>
        public apmhh(
            yudxh handshakeConnectionStateFactory,
            axijq handshakeSerializer,
            int tlsConnectionId,
            bzuls randomBytesGenerator,
            mpcrx keyPairGenerator,
            lbrcr pskTicketService,
            fcegq pskBinderService
        ) : base(handshakeConnectionStateFactory, handshakeSerializer, efecw.enlad, gtdnp.auwha, tlsConnectionId, zgxpz<zdhop>.kgujt) {
            if (randomBytesGenerator == null) throw new ArgumentNullException(nameof(randomBytesGenerator));
            if (keyPairGenerator == null) throw new ArgumentNullException(nameof(keyPairGenerator));
            if (pskTicketService == null) throw new ArgumentNullException(nameof(pskTicketService));
            if (pskBinderService == null) throw new ArgumentNullException(nameof(pskBinderService));

            this.randomBytesGenerator = randomBytesGenerator;
            this.keyPairGenerator = keyPairGenerator;
            this.pskTicketService = pskTicketService;
            this.pskBinderService = pskBinderService;
        }

        /// <summary>
        /// jsogx runs before rpasa is assigned.
        /// </summary>
        public void veeha(int value) {
            jsogx();
            rpasa = value;
        }

        protected override aydjw<wtsis> zgzwp(qxxbc message) {
            // The steps are chained through cbrnc, so each step runs only on the previous step's
            // result. The incoming message is recorded first, then the hello is created, sent with
            // kfrhs, and recorded as well.
            var helloCreated = cbrnc.jraph(pikeq(message), received => CreateClientHello(message), (received, clientHello) => new { received, clientHello });
            var helloSent = cbrnc.jraph(helloCreated, created => kfrhs(created.clientHello), (created, sent) => new { created, sent });
            var helloRecorded = cbrnc.jraph(helloSent, written => pikeq(written.created.clientHello), (written, recorded) => new { written, recorded });
            // The transition to gtdnp.cnxox is made only after both the incoming message and the
            // hello are recorded.
            var withNextState = cbrnc.zobpj(helloRecorded, done => new { done, nextState = hmohq.xkete(this, gtdnp.cnxox, xeaes) });
            return cbrnc.zobpj(withNextState, result => new wtsis(result.nextState, result.done.written.sent));
        }

        private aydjw<afgav> CreateClientHello(qxxbc message) {
            var settings = message.hbgnh;
            // The settings are kept in ycjbn before any value is generated.
            ycjbn = settings;
            // Both the client random and the legacy session id are 32 bytes long.
            var clientRandom = randomBytesGenerator.difyp(32);
            var sessionId = randomBytesGenerator.difyp(32);
            gaksa<xihzh> keyShares = gaksa<xihzh>.vfdrl;
            // Without settings.gwcli, an empty key share list is still sent.
            if (settings.gwcli) {
                atbcc.xoote(Rebex.LogLevel.Debug, "TLS", "Generating key shares.");

                // One key pair is generated for each group from settings.pfgca, then filtered or
                // ordered by qprcj.swmdi with message.fbfus.
                var keyPairs = qprcj.swmdi(
                    pvkgl.ncnbn(settings.pfgca).Select(group => keyPairGenerator.hcddg(group)),
                    message.fbfus);
                keyShares = keyPairs.Select(pair => new xihzh(pair.rzyyy, pair.guuux)).ToArray();
                if (keyShares.crbou == 0) {
                    atbcc.xoote(Rebex.LogLevel.Debug, "TLS", "No key shares generated.");
                }
                else {
                    // The level check keeps the joined share list from being built when Debug
                    // output is off.
                    if (atbcc.Level <= Rebex.LogLevel.Debug) {
                        orxgn.ueekx(atbcc, Rebex.LogLevel.Debug, "TLS", () => avkgg.pmyii("Key shares generated ({0}).", string.Join(", ", keyShares.Select(share => nwfth.iqhkx(share.nmukx)).ToArray())));
                    }
                }
            }

            var extensions = new List<xldjd>() {
                new ktnnu(settings.sbwcs),
                new sjsst(
                    GetSupportedVersions(settings),
                    rimho.ClientHello
                ),
                new vqctr(settings.pfgca),
                new nstpl(ivocd.ydmet, settings.jprbr),
                new npqvh(keyShares)
            };

            // The tmqod extension is added only when pqbhi is false and syeip.pprdw is true.
            if (!settings.pqbhi) {
                coihg maxFragmentLength = settings.syeip;
                if (maxFragmentLength.pprdw) {
                    extensions.Add(new tmqod(settings.syeip));
                }
            }

            if (settings.joxwq) {
                extensions.Add(new kaixv(null));
            }
            if (settings.tnrrg) {
                extensions.Add(new oricv());
            }

            // Optional acvqk parameters may alter the extension list through ekcme.xyrin. With
            // none, nothing happens.
            settings.acvqk.nxdsh(parameters => {
                ekcme.xyrin(parameters, extensions);
            }, () => { });

            // The query is deferred, so each Any() and ToArray() filters settings.zqjdh again.
            var validPskModes = from mode in settings.zqjdh
                                where mode.nqths == true
                                select mode;
            zgxpz<asqjr> pskExtension = zgxpz<asqjr>.kgujt;
            // The PSK extension is appended after every other extension, including those added by
            // ekcme.xyrin, which keeps it last as TLS 1.3 requires.
            if(validPskModes.Any() != false) {
                asqjr z = semrq.ftjlx(validPskModes.ToArray());
                extensions.Add(z);
                pskExtension = z;
            }

            // The legacy version Tls12 and the single null compression method are the fixed
            // ClientHello values that TLS 1.3 expects.
            var clientHello = new afgav(
                xobxu.Tls12,
                clientRandom,
                sessionId,
                message.xgrjm,
                new byte[] { 0 },
                extensions.ToArray(),
                pskExtension
            );

            var finalClientHello = settings.acvqk.csojb(parameters => {
                return ekcme.smqgz(clientHello, parameters);
            }, () => clientHello);
            // If hkvlk is false, the hello is returned without binders.
            if (!finalClientHello.hkvlk) {
                return finalClientHello;
            }

            if (!validPskModes.Any()) {
                return finalClientHello;
            }
            return AddPskBinders(finalClientHello, settings, pskExtension, validPskModes);
        }

        private aydjw<afgav> AddPskBinders(afgav clientHello, ryliw settings, zgxpz<asqjr> pskExtension, IEnumerable<tpvcr> pskModes) {
            // The computed size is stored on the hello before semrq.epbrk builds the binders.
            var flightSize = psujw.tdcpx(clientHello);
            clientHello.uzpyg = flightSize;
            // auoxn is reached only when PSK modes exist, which is the case in which
            // CreateClientHello set pskExtension.
            gaksa<hnzzw> keyShare = pskExtension.auoxn().jbdal.fqobz;

            return cbrnc.zobpj(
                semrq.epbrk(clientHello, settings, pskModes, keyShare, pskTicketService, pskBinderService),
                result => UnwrapClientHello(result));
        }

        private static gaksa<xobxu> GetSupportedVersions(ryliw settings) {
            var arr = settings.flxoo;
            // The full array, other versions included, is returned. An array without Tls13 causes
            // the TLS exception.
            if(arr.fwsld(xobxu.Tls13) != false) {
                return arr;
            }
            throw new TlsException("TLS 1.3 was not enabled.");
        }

        private afgav UnwrapClientHello(xbmnl result) {
            // flfyy goes to cyxpn.ilrlu before the hello in astvn is returned.
            cyxpn.ilrlu(result.flfyy);
            return result.astvn;
        }
    }
}
