/*
 * Builds and advances TLS 1.3 handshake states for both client and server roles. The constructor
 * reads each collaborator from a yaust slot through aargv, which is given a freshly built default,
 * then fills a table mapping each dkrhg state type to a factory method. ysddf and crfcv create the
 * first client or server state and set its index, optional limit and log; vowuq and uhjcx create
 * the next state from the previous one. Each factory again lets the passed yaust override the
 * instance's collaborators. Dispose releases the collaborators once, and later calls route through
 * fzzst to izgcz.cdzli.
 */
using Rebex;
using Rebex.Net;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Security.Certificates;
using System;
using System.Collections.Generic;

namespace axqwa
{
    internal class ieape : qupkv, IDisposable
    {
        /// <summary>
        /// Collaborators below are resolved once in the constructor and handed to the states this
        /// instance creates, unless a per-call yaust supplies its own.
        /// </summary>
        private readonly bgyfs keyShareProvider;
        private readonly otykf serverCertificateVerifier;
        /// <summary>
        /// Maps each of the eighteen state types, nine client and nine server, to the method that
        /// builds that state from the previous state and a yaust.
        /// </summary>
        private readonly Dictionary<dkrhg, Func<cqdlu, yaust, cqdlu>> stateFactories;
        private readonly xdhjz signatureProvider;
        private readonly xjpsk messageParser;
        private readonly ohmfr cryptoProvider;
        private readonly muvps keyScheduleProvider;
        private readonly yehpm helloBuilder;
        private readonly bmkea serverFinishedVerifier;
        private readonly sjocy clientFinishedVerifier;
        private readonly ztboo ticketProvider;
        private readonly uvttw pskBinder;
        private readonly jkefm ticketCache;
        private readonly vognw clientCertificateVerifier;
        private readonly yyhco extensionHandler;
        private readonly olylt options;
        private bool disposed;

        public ieape(yaust services)
        {
            cryptoProvider = services.vdmxl.aargv(new trqaj());
            signatureProvider = services.ozffy.aargv(new oxiul());
            keyShareProvider = services.xciyu.aargv(new xkhlu());
            // Needs signatureProvider and keyShareProvider already resolved, so these lines must
            // stay in this order.
            keyScheduleProvider = services.vynch.aargv(new txuqc(signatureProvider, keyShareProvider));
            helloBuilder = services.bvrgk.aargv(new cksbz());
            // Both finished verifiers, the ticket provider and pskBinder take cryptoProvider,
            // which therefore has to be resolved first.
            serverFinishedVerifier = services.hlhkr.aargv(new crpzv(cryptoProvider));
            clientFinishedVerifier = services.uxqju.aargv(new crpzv(cryptoProvider));
            serverCertificateVerifier = services.xepyq.aargv(new ozjev());
            clientCertificateVerifier = services.fzsir.aargv(new ozjev());
            extensionHandler = services.cewtr.aargv(new gpkos());
            messageParser = services.uargx.aargv(CreateMessageParser());
            ticketProvider = services.dupjf.aargv(new gphre(cryptoProvider, keyScheduleProvider, ctfxm.stqxe()));
            // Wraps ticketProvider, so it is resolved after it.
            ticketCache = services.emnjy.aargv(new ymcqb(new eaqld(ticketProvider, new pieoh(), 3600), 100, 50));
            pskBinder = services.fxhdm.aargv(new lsxqc(cryptoProvider));
            options = services.wtxbn.aargv(zbnrv.ytorw);
            stateFactories = new Dictionary<dkrhg, Func<cqdlu, yaust, cqdlu>>
            {
                {dkrhg.giusu, CreateClientStart},
                {dkrhg.lqkvs, CreateClientWaitServerHello},
                {dkrhg.sdiue, CreateClientWaitEncryptedExtensions},
                {dkrhg.klolw, CreateClientWaitCertificateRequest},
                {dkrhg.oczqp, CreateClientWaitCertificate},
                {dkrhg.kkmfd, CreateClientWaitCertificateVerify},
                {dkrhg.ihbor, CreateClientWaitFinished},
                {dkrhg.qgmmv, CreateClientConnected},
                {dkrhg.nqctq, CreateClientClosed},
                {dkrhg.dyfaa, CreateServerStart},
                {dkrhg.ruurj, CreateServerReceivedClientHello},
                {dkrhg.saqod, CreateServerNegotiated},
                {dkrhg.ujgjo, CreateServerWaitEndOfEarlyData},
                {dkrhg.wjcpx, CreateServerWaitFlight2},
                {dkrhg.yqkfw, CreateServerWaitCertificate},
                {dkrhg.vcuqn, CreateServerWaitFinished},
                {dkrhg.ydtwe, CreateServerConnected},
                {dkrhg.fcfzu, CreateServerClosed}
            };
            disposed = false;
        }

        /// <summary>
        /// Uses the static defaultServices shared by all instances.
        /// </summary>
        public ieape() : this(defaultServices)
        {
        }

        /// <summary>
        /// Client entry point using defaultServices; see ysddf.
        /// </summary>
        public jdtbc hnnqz(int index, rsjzl log)
        {
            return ysddf(index, defaultServices, log);
        }

        /// <summary>
        /// Server counterpart of hnnqz, going through crfcv.
        /// </summary>
        public jdtbc mcfdp(int index, rsjzl log)
        {
            return crfcv(index, defaultServices, log);
        }

        /// <summary>
        /// Creates the initial client state (giusu) through the factory table, casts it to lxvng,
        /// and passes index and an optional limit to auqyb before attaching the log. The limit is
        /// zjozj from the caller's wtxbn slot when that slot has a value, else null; the options
        /// field held by this instance is not consulted for it.
        /// </summary>
        public virtual jdtbc ysddf(int index, yaust services, rsjzl log)
        {
            fzzst();
            if (log == null)
            {
                throw new ArgumentNullException(nameof(log));
            }
            // The factory receives no previous state, which CreateClientStart ignores anyway.
            var state = gljgxResult(null, dkrhg.giusu, services) as lxvng;
            int? limit;
            if (!services.wtxbn.kagvq)
            {
                limit = null;
            }
            else
            {
                limit = services.wtxbn.sezgt().zjozj;
            }

            state.auqyb(index, limit);
            state.rxhgm = log;
            return state;
        }

        /// <summary>
        /// Server mirror of ysddf: starts at dyfaa, casts to vqaxt and calls ypums with the same
        /// index and limit rules.
        /// </summary>
        public jdtbc crfcv(int index, yaust services, rsjzl log)
        {
            fzzst();
            if (log == null)
            {
                throw new ArgumentNullException(nameof(log));
            }
            var state = gljgxResult(null, dkrhg.dyfaa, services) as vqaxt;
            int? limit;
            if (!services.wtxbn.kagvq)
            {
                limit = null;
            }
            else
            {
                limit = services.wtxbn.sezgt().zjozj;
            }

            state.ypums(index, limit);
            state.rxhgm = log;
            return state;
        }

        /// <summary>
        /// Creates the state of stateType from previous using defaultServices; a non-null previous
        /// must be a cqdlu or the cast throws InvalidCastException.
        /// </summary>
        public virtual jdtbc vowuq(jdtbc previous, dkrhg stateType)
        {
            fzzst();
            return gljgxResult((cqdlu) previous, stateType, defaultServices);
        }

        /// <summary>
        /// Same as vowuq but with a caller-supplied yaust, whose filled slots override this
        /// instance's collaborators in the new state.
        /// </summary>
        public jdtbc uhjcx(jdtbc previous, dkrhg stateType, yaust services)
        {
            fzzst();
            return gljgxResult((cqdlu) previous, stateType, services);
        }

        /// <summary>
        /// Runs jevon once; a second call returns early.
        /// </summary>
        public void Dispose()
        {
            if (disposed)
            {
                return;
            }
            jevon(true);
            disposed = true;
        }

        /// <summary>
        /// Disposes the collaborators resolved in the constructor, whether they came from a yaust
        /// slot or were built defaults, then clears the factory table. Called with false it does
        /// nothing.
        /// </summary>
        protected virtual void jevon(bool p0)
        {
            if (!p0)
            {
                return;
            }
            keyShareProvider.Dispose();
            serverCertificateVerifier.Dispose();
            clientCertificateVerifier.Dispose();
            signatureProvider.Dispose();
            cryptoProvider.Dispose();
            keyScheduleProvider.Dispose();
            helloBuilder.Dispose();
            serverFinishedVerifier.Dispose();
            clientFinishedVerifier.Dispose();
            ticketProvider.Dispose();
            pskBinder.Dispose();
            ticketCache.Dispose();
            stateFactories.Clear();
            return;
        }

        /// <summary>
        /// Guard run first by every public creation method; once disposed it hands off to
        /// izgcz.cdzli with the runtime type.
        /// </summary>
        protected virtual void fzzst()
        {
            if (disposed)
            {
                izgcz.cdzli(GetType());
            }
        }

        /// <summary>
        /// One container shared by all instances and by every call that takes no yaust.
        /// </summary>
        private static readonly yaust defaultServices = new yaust();

        /// <summary>
        /// Looks up the factory for stateType and invokes it with previous and services; only the
        /// eighteen registered types can be produced.
        /// </summary>
        private jdtbc gljgxResult(cqdlu previous, dkrhg stateType, yaust services)
        {
            stateFactories.TryGetValue(stateType, out var factory);
            return factory(previous, services);
        }

        /// <summary>
        /// Builds a fomkd over ten sub-parsers, each keyed by a bcrsz value; the constructor uses
        /// it only as the fallback for the uargx slot.
        /// </summary>
        private static xjpsk CreateMessageParser()
        {
            return new fomkd(new Dictionary<bcrsz, xjpsk>
            {
                {(bcrsz) 11, new jrjlt()},
                {(bcrsz) 13, new xeeel()},
                {(bcrsz) 15, new dmpvc()},
                {(bcrsz) 1, new bntmk()},
                {(bcrsz) 2, new jrpfm()},
                {(bcrsz) 8, new ntzln()},
                {(bcrsz) 5, new wcszn()},
                {(bcrsz) 20, new yuxex()},
                {(bcrsz) 24, new pimqq()},
                {(bcrsz) 4, new piure()}
            });
        }

        /// <summary>
        /// Start states ignore previous, and a new pieoh is built for each client start. pskBinder
        /// is passed directly here, so the fxhdm slot does not override it for this state, unlike
        /// in CreateClientWaitServerHello.
        /// </summary>
        private cqdlu CreateClientStart(cqdlu previous, yaust services)
        {
            return new lxvng(this, services.uargx.aargv(messageParser), -1, new pieoh(), services.bvrgk.aargv(helloBuilder), services.dupjf.aargv(ticketProvider),
                pskBinder);
        }

        /// <summary>
        /// Gets previous plus the hello builder, crypto, key schedule, pskBinder and options, each
        /// overridable through services.
        /// </summary>
        private cqdlu CreateClientWaitServerHello(cqdlu previous, yaust services)
        {
            return new bxcxe(this, previous, services.uargx.aargv(messageParser), services.bvrgk.aargv(helloBuilder), services.vdmxl.aargv(cryptoProvider),
                services.vynch.aargv(keyScheduleProvider), services.fxhdm.aargv(pskBinder), services.wtxbn.aargv(options));
        }

        private cqdlu CreateClientWaitEncryptedExtensions(cqdlu previous, yaust services)
        {
            return new pjouk(this, previous, services.uargx.aargv(messageParser), services.wtxbn.aargv(options));
        }

        private cqdlu CreateClientWaitCertificateRequest(cqdlu previous, yaust services)
        {
            return new wsjms(this, services.uargx.aargv(messageParser), previous);
        }

        /// <summary>
        /// xfmtr also receives its own state type oczqp.
        /// </summary>
        private cqdlu CreateClientWaitCertificate(cqdlu previous, yaust services)
        {
            return new xfmtr(this, previous, services.uargx.aargv(messageParser), dkrhg.oczqp);
        }

        private cqdlu CreateClientWaitCertificateVerify(cqdlu previous, yaust services)
        {
            return new enafl(this, previous, services.uargx.aargv(messageParser), services.xepyq.aargv(serverCertificateVerifier), services.wtxbn.aargv(options));
        }

        private cqdlu CreateClientWaitFinished(cqdlu previous, yaust services)
        {
            return new hqryr(this, previous, services.uargx.aargv(messageParser), services.vynch.aargv(keyScheduleProvider), services.hlhkr.aargv(serverFinishedVerifier),
                services.xepyq.aargv(serverCertificateVerifier), services.wtxbn.aargv(options));
        }

        private cqdlu CreateClientConnected(cqdlu previous, yaust services)
        {
            return new wavyz(this, previous, services.uargx.aargv(messageParser), services.vynch.aargv(keyScheduleProvider), services.xepyq.aargv(serverCertificateVerifier),
                services.hlhkr.aargv(serverFinishedVerifier), services.dupjf.aargv(ticketProvider), services.wtxbn.aargv(options));
        }

        private cqdlu CreateClientClosed(cqdlu previous, yaust services)
        {
            return new egrnz(this, previous, services.uargx.aargv(messageParser));
        }

        /// <summary>
        /// Like the client start, ignores previous and builds vqaxt around the ticket provider and
        /// -1.
        /// </summary>
        private cqdlu CreateServerStart(cqdlu previous, yaust services)
        {
            return new vqaxt(this, services.uargx.aargv(messageParser), services.dupjf.aargv(ticketProvider), -1);
        }

        private cqdlu CreateServerReceivedClientHello(cqdlu previous, yaust services)
        {
            // ticketCache and extensionHandler enter here; no client-state factory receives either
            // of them.
            return new iwyvf(this, services.uargx.aargv(messageParser), previous, services.vdmxl.aargv(cryptoProvider), services.emnjy.aargv(ticketCache),
                services.cewtr.aargv(extensionHandler), services.bvrgk.aargv(helloBuilder));
        }

        private cqdlu CreateServerNegotiated(cqdlu previous, yaust services)
        {
            // Receives a fresh pieoh and both client verifiers along with the key schedule,
            // crypto, hello builder, pskBinder and options.
            return new bjjrv(this, services.uargx.aargv(messageParser), previous, new pieoh(), services.bvrgk.aargv(helloBuilder),
                services.vynch.aargv(keyScheduleProvider), services.vdmxl.aargv(cryptoProvider), services.fzsir.aargv(clientCertificateVerifier), services.uxqju.aargv(clientFinishedVerifier),
                services.fxhdm.aargv(pskBinder), services.wtxbn.aargv(options));
        }

        private cqdlu CreateServerWaitEndOfEarlyData(cqdlu previous, yaust services)
        {
            return new xvzbo(this, services.uargx.aargv(messageParser), previous);
        }

        private cqdlu CreateServerWaitFlight2(cqdlu previous, yaust services)
        {
            return new asqxt(this, services.uargx.aargv(messageParser), previous);
        }

        private cqdlu CreateServerWaitCertificate(cqdlu previous, yaust services)
        {
            return new jnjrd(this, services.uargx.aargv(messageParser), previous, services.fzsir.aargv(clientCertificateVerifier), services.wtxbn.aargv(options));
        }

        private cqdlu CreateServerWaitFinished(cqdlu previous, yaust services)
        {
            return new dnugn(this, services.uargx.aargv(messageParser), previous, services.uxqju.aargv(clientFinishedVerifier), services.vynch.aargv(keyScheduleProvider),
                services.wtxbn.aargv(options));
        }

        private cqdlu CreateServerConnected(cqdlu previous, yaust services)
        {
            // Gets ticketCache, the same one the received-client-hello state reads.
            return new jqdwg(this, services.uargx.aargv(messageParser), previous, services.vynch.aargv(keyScheduleProvider), services.emnjy.aargv(ticketCache));
        }

        private cqdlu CreateServerClosed(cqdlu previous, yaust services)
        {
            return new lkypd(this, previous, services.uargx.aargv(messageParser));
        }
    }
}
