/*
 * Creates and owns the handshake state objects for a connection. The constructor takes each
 * processor from a bhylp (through xejml with a default instance) and then fills a table that maps
 * each state id to a factory. A factory receives the previous state and a bhylp and builds the
 * state object for that id. vthag and zjqvm build the two starting states (nhrim and mnsbn), while
 * tjlky and hiocc build a later state from a previous one. Dispose releases the shared processors
 * and empties the table, and every public factory method first checks that the object has not been
 * disposed.
 */
using System;
using System.Collections.Generic;

namespace idwzl
{
    internal class kpxwh : lowme, IDisposable
    {
        /// <summary>
        /// Uses the shared static Initial as the bhylp, so the caller cannot supply per-call
        /// processors.
        /// </summary>
        public xdgzd srteu(int connectionId, cjbnu log) =>
          vthag(connectionId, Initial, log);

        public xdgzd eojmo(int connectionId, cjbnu log) =>
          zjqvm(connectionId, Initial, log);

        /// <summary>
        /// Order matters: the disposed check runs first, then the log is checked, and only then is
        /// the state built. A null log therefore creates no state.
        /// </summary>
        public virtual xdgzd vthag(int connectionId, bhylp sPortTransportObjects,
                                                         cjbnu log)
        {
            bsncw();
            if (log is null)
                throw new ArgumentNullException(nameof(log));

            // The nhrim factory ignores its state argument, so null is passed here. It builds an
            // iiahx, which the cast returns.
            var state = ConfigureHandshakeState(null, wdyns.nhrim, sPortTransportObjects) as iiahx;
            // The second argument is kfjjs from ocbbi's value when znyfr is set on it, and null
            // otherwise.
            state.acdlt(connectionId, sPortTransportObjects.ocbbi.znyfr
                                                           ? sPortTransportObjects.ocbbi.mfxef().kfjjs
                                                           : (int?)null);
            // The log is attached after construction, so the state's constructor runs without it.
            state.jqvgn = log;
            return state;
        }

        public xdgzd zjqvm(int connectionId,
                                                              bhylp sPortTransportObjects,
                                                              cjbnu log)
        {
            bsncw();
            if (log is null)
                throw new ArgumentNullException(nameof(log));

            // Same sequence as vthag, but for the mnsbn factory, which builds a vjcsm; rkcgk
            // receives the same optional kfjjs value.
            var state = ConfigureHandshakeState(null, wdyns.mnsbn, sPortTransportObjects) as vjcsm;
            state.rkcgk(connectionId, sPortTransportObjects.ocbbi.znyfr
                                                           ? sPortTransportObjects.ocbbi.mfxef().kfjjs
                                                           : (int?)null);
            state.jqvgn = log;
            return state;
        }

        /// <summary>
        /// Builds the state for stateId from the previous state, cast to iisgb, using the shared
        /// Initial points.
        /// </summary>
        public virtual xdgzd tjlky(xdgzd state, wdyns stateId)
        {
            bsncw();
            return ConfigureHandshakeState((iisgb)state, stateId, Initial);
        }

        /// <summary>
        /// Like tjlky, but the caller's sp1 decides the per-state values through xejml.
        /// </summary>
        public xdgzd hiocc(xdgzd state, wdyns stateId, bhylp sp1)
        {
            bsncw();
            return ConfigureHandshakeState((iisgb)state, stateId, sp1);
        }

        /// <summary>
        /// With disposing true, disposes the twelve processor fields listed below and then empties
        /// the factory table, so no later lookup can reach a factory that captured them.
        /// </summary>
        protected virtual void khatp(bool disposing)
        {
            if (disposing)
            {
                signatureProcessor.Dispose();
                inboundFinishedProcessor.Dispose();
                outboundFinishedProcessor.Dispose();
                keyShareProcessor.Dispose();
                cryptoProvider.Dispose();
                keyExchangeProcessor.Dispose();
                extensionsProcessor.Dispose();
                inboundCertificateProcessor.Dispose();
                outboundCertificateProcessor.Dispose();
                pskProcessor.Dispose();
                binderProcessor.Dispose();
                ticketProcessor.Dispose();

                supportedStatesConfigurations.Clear();
            }
        }

        /// <summary>
        /// Only the first call runs khatp. Setting disposed afterwards makes bsncw report any later
        /// use of the factory methods.
        /// </summary>
        public void Dispose()
        {
            if (disposed)
            {
                return;
            }

            khatp(true);
            disposed = true;
        }

        /// <summary>
        /// One shared instance for every kpxwh. It is used by the parameterless constructor, by
        /// srteu and eojmo, and by tjlky.
        /// </summary>
        private static readonly bhylp Initial = new bhylp();

        private readonly mxstn signatureProcessor;

        private readonly enyib inboundFinishedProcessor;

        /// <summary>
        /// Maps each supported state id to a factory taking the previous state and a bhylp. It is
        /// filled only in the constructor, and each id is added once, because Dictionary.Add throws
        /// on a duplicate key.
        /// </summary>
        private readonly Dictionary<wdyns, Func<iisgb, bhylp, iisgb>> supportedStatesConfigurations;

        private readonly suave keyShareProcessor;

        private readonly dbzct messageProcessor;

        private readonly dqpxd cryptoProvider;

        private readonly ftvns keyExchangeProcessor;

        private readonly thhnq extensionsProcessor;

        private readonly kpzll inboundCertificateProcessor;

        private readonly ifptx outboundCertificateProcessor;

        private readonly whfyw pskProcessor;

        private readonly qusux binderProcessor;

        private readonly mvxjd ticketProcessor;

        private readonly wifdw outboundFinishedProcessor;

        private readonly raucj ticketStore;

        private readonly drrxs recordSizeLimit;

        private bool disposed;

        public kpxwh()
          : this(Initial)
        {
        }

        /// <summary>
        /// The order of these assignments matters. cryptoProvider must exist before uyyfz, ruhhd
        /// and uckax get it. keyShareProcessor and signatureProcessor must come before gjaal.
        /// keyExchangeProcessor must come before ruhhd, and pskProcessor before piwtl. Each default
        /// argument to xejml is constructed eagerly, whatever xejml returns.
        /// </summary>
        public kpxwh(bhylp sp)
        {
            cryptoProvider = sp.ioiwp.xejml(new hcall());
            keyShareProcessor = sp.glkoz.xejml(new dwgmx());
            signatureProcessor = sp.vlnzn.xejml(new hfcbo());
            keyExchangeProcessor = sp.sklee.xejml(new gjaal(keyShareProcessor, signatureProcessor));
            extensionsProcessor = sp.gjsby.xejml(new smukq());
            inboundCertificateProcessor = sp.ztczo.xejml(new uyyfz(cryptoProvider));
            outboundCertificateProcessor = sp.euzkd.xejml(new uyyfz(cryptoProvider));
            inboundFinishedProcessor = sp.ljfrf.xejml(new fafsh());
            outboundFinishedProcessor = sp.sqrbv.xejml(new fafsh());
            ticketStore = sp.cbwdw.xejml(new asaoq());
            // CreateMessageProcessor runs on every construction, because C# evaluates the argument
            // before xejml is called.
            messageProcessor = sp.hmvia.xejml(CreateMessageProcessor());
            pskProcessor = sp.kmbla.xejml(new ruhhd(cryptoProvider, keyExchangeProcessor, fvziu.zinbl()));
            ticketProcessor = sp.lnyxz.xejml(
                                   new dfyrc(
                                             new piwtl(pskProcessor, new wnegu(),
                                                        3600u),
                                             100, 50));
            binderProcessor = sp.efdnk.xejml(new uckax(cryptoProvider));
            // recordSizeLimit defaults to cmdyf.kdwho and is later passed to most of the state
            // factories.
            recordSizeLimit = sp.ocbbi.xejml(cmdyf.kdwho);

            supportedStatesConfigurations = new Dictionary<wdyns, Func<iisgb, bhylp, iisgb>>();
            // The nhrim factory ignores its state argument, which is why vthag can pass null.
            // Unlike most factories, it receives binderProcessor directly rather than through
            // points.
            supportedStatesConfigurations.Add(wdyns.nhrim,
                                              (state, points) => new iiahx(this,
                                                points.hmvia.xejml(
                                                  messageProcessor), -1,
                                                new wnegu(),
                                                points.gjsby.xejml(
                                                  extensionsProcessor),
                                                points.kmbla.xejml(
                                                  pskProcessor),
                                                binderProcessor));
            // Each factory below passes the instance's processor fields to the matching xejml on
            // the per-call bhylp, so the bhylp given to ConfigureHandshakeState decides what the
            // new state receives.
            supportedStatesConfigurations.Add(wdyns.dgirs,
                                              (state, points) => new bnsei(this,
                                                state,
                                                points.hmvia.xejml(
                                                  messageProcessor),
                                                points.gjsby.xejml(
                                                  extensionsProcessor),
                                                points.ioiwp.xejml(
                                                  cryptoProvider),
                                                points.sklee.xejml(
                                                  keyExchangeProcessor),
                                                points.efdnk.xejml(
                                                  binderProcessor),
                                                points.ocbbi.xejml(
                                                  recordSizeLimit)));
            supportedStatesConfigurations.Add(wdyns.psvtn,
                                              (state, points) => new mptnm(this,
                                                state,
                                                points.hmvia.xejml(
                                                  messageProcessor),
                                                points.ocbbi.xejml(
                                                  recordSizeLimit)));
            supportedStatesConfigurations.Add(wdyns.wmkot,
                                              (state, points) => new jlmkx(this,
                                                points.hmvia.xejml(
                                                  messageProcessor), state));
            // gqsdy is also given wdyns.yrsvf, which is itself registered just below.
            supportedStatesConfigurations.Add(wdyns.tugil,
                                              (state, points) => new gqsdy(this,
                                                state,
                                                points.hmvia.xejml(
                                                  messageProcessor), wdyns.yrsvf));
            supportedStatesConfigurations.Add(wdyns.yrsvf,
                                              (state, points) => new sdomd(this,
                                                state,
                                                points.hmvia.xejml(
                                                  messageProcessor),
                                                points.ljfrf.xejml(inboundFinishedProcessor),
                                                points.ocbbi.xejml(recordSizeLimit)));
            supportedStatesConfigurations.Add(wdyns.yylez,
                                              (state, points) => new lnspj(this,
                                                state,
                                                points.hmvia.xejml(
                                                  messageProcessor),
                                                points.sklee.xejml(
                                                  keyExchangeProcessor),
                                                points.ztczo.xejml(inboundCertificateProcessor),
                                                points.ljfrf.xejml(inboundFinishedProcessor),
                                                points.ocbbi.xejml(recordSizeLimit)));
            supportedStatesConfigurations.Add(wdyns.qmjsb,
                                              (state, points) => new sqvxv(this,
                                                state,
                                                points.hmvia.xejml(
                                                  messageProcessor),
                                                points.sklee.xejml(
                                                  keyExchangeProcessor),
                                                points.ljfrf.xejml(inboundFinishedProcessor),
                                                points.ztczo.xejml(inboundCertificateProcessor),
                                                points.kmbla.xejml(
                                                  pskProcessor),
                                                points.ocbbi.xejml(recordSizeLimit)));
            supportedStatesConfigurations.Add(wdyns.rzzxj,
                                              (state, points) => new bcbow(this,
                                                state,
                                                points.hmvia.xejml(
                                                  messageProcessor)));
            // Like nhrim, this factory ignores the previous state, and zjqvm depends on that when
            // it passes null.
            supportedStatesConfigurations.Add(wdyns.mnsbn,
                                              (state, points) => new vjcsm(this,
                                                points.hmvia.xejml(
                                                  messageProcessor),
                                                points.kmbla.xejml(
                                                  pskProcessor), -1));
            // Of all the factories, only this one receives the ticket store.
            supportedStatesConfigurations.Add(wdyns.yztrs,
                                              (state, points) => new krlde(this,
                                                points.hmvia.xejml(
                                                  messageProcessor),
                                                state,
                                                points.ioiwp.xejml(cryptoProvider),
                                                points.lnyxz.xejml(ticketProcessor),
                                                points.cbwdw.xejml(ticketStore),
                                                points.gjsby.xejml(extensionsProcessor)));
            // This factory takes the most processors. Like nhrim, it creates its own new wnegu
            // instead of taking one from points.
            supportedStatesConfigurations.Add(wdyns.qsnxg,
                                              (state, points) => new yshuk(this,
                                                points.hmvia.xejml(
                                                  messageProcessor), state,
                                                new wnegu(),
                                                points.gjsby.xejml(
                                                  extensionsProcessor),
                                                points.sklee.xejml(
                                                  keyExchangeProcessor),
                                                points.ioiwp.xejml(
                                                  cryptoProvider),
                                                points.sqrbv.xejml(
                                                  outboundFinishedProcessor),
                                                points.euzkd.xejml(
                                                  outboundCertificateProcessor),
                                                points.efdnk.xejml(
                                                  binderProcessor),
                                                points.ocbbi.xejml(recordSizeLimit)));
            supportedStatesConfigurations.Add(wdyns.tweqv,
                                              (state, points) => new dvhey(this,
                                                points.hmvia.xejml(
                                                  messageProcessor), state));
            supportedStatesConfigurations.Add(wdyns.etqus,
                                              (state, points) => new ppujd(this,
                                                points.hmvia.xejml(
                                                  messageProcessor), state));
            supportedStatesConfigurations.Add(wdyns.xsmlm,
                                              (state, points) => new mrlar(this,
                                                points.hmvia.xejml(
                                                  messageProcessor), state,
                                                points.sqrbv.xejml(
                                                  outboundFinishedProcessor),
                                                points.ocbbi.xejml(recordSizeLimit)));
            supportedStatesConfigurations.Add(wdyns.njsll,
                                              (state, points) => new lbxxi(this,
                                                points.hmvia.xejml(
                                                  messageProcessor), state,
                                                points.euzkd.xejml(
                                                  outboundCertificateProcessor),
                                                points.sklee.xejml(
                                                  keyExchangeProcessor),
                                                points.ocbbi.xejml(recordSizeLimit)));
            supportedStatesConfigurations.Add(wdyns.sjmqt,
                                              (state, points) => new ijgqo(this,
                                                points.hmvia.xejml(
                                                  messageProcessor), state,
                                                points.sklee.xejml(
                                                  keyExchangeProcessor),
                                                points.lnyxz.xejml(
                                                  ticketProcessor)));
            supportedStatesConfigurations.Add(wdyns.lfjji,
                                              (state, points) => new lxsnv(this,
                                                state,
                                                points.hmvia.xejml(
                                                  messageProcessor)));
        }

        /// <summary>
        /// An id with no entry leaves the delegate null, and invoking it then throws
        /// NullReferenceException. After Dispose, the table is empty, so every id fails this way.
        /// </summary>
        private xdgzd ConfigureHandshakeState(iisgb state, wdyns stateId, bhylp p1)
        {
            Func<iisgb, bhylp, iisgb> stateConfiguration;
            supportedStatesConfigurations.TryGetValue(stateId, out stateConfiguration);

            return stateConfiguration(state, p1);
        }

        /// <summary>
        /// Virtual, so a subclass can add checks. Every public factory method calls it before doing
        /// any work.
        /// </summary>
        protected virtual void bsncw()
        {
            if (disposed)
            {
                hlyon.mtauv(GetType());
            }
        }

        /// <summary>
        /// Builds a fresh map from ten handshake message types to per-type dbzct handlers and wraps
        /// it in a dfjoh. It is static, so it does not depend on any instance's processors.
        /// </summary>
        private static dbzct CreateMessageProcessor()
        {
            var supportedCipherSuitesProcessors = new Dictionary<hbord, dbzct>();
            supportedCipherSuitesProcessors.Add(hbord.Certificate, new ebycw());
            supportedCipherSuitesProcessors.Add(hbord.CertificateRequest,
                                                new gtgig());
            supportedCipherSuitesProcessors.Add(hbord.CertificateVerify,
                                                new rjnxu());
            supportedCipherSuitesProcessors.Add(hbord.ClientHello,
                                                new oczji());
            supportedCipherSuitesProcessors.Add(hbord.ServerHello,
                                                new vgffy());
            supportedCipherSuitesProcessors.Add(hbord.EncryptedExtensions,
                                                new inyql());
            supportedCipherSuitesProcessors.Add(hbord.EndOfEarlyData,
                                                new pmsez());
            supportedCipherSuitesProcessors.Add(hbord.Finished,
                                                new jltby());
            supportedCipherSuitesProcessors.Add(hbord.KeyUpdate,
                                                new iqomv());
            supportedCipherSuitesProcessors.Add(hbord.NewSessionTicket,
                                                new doear());

            return new dfjoh(supportedCipherSuitesProcessors);
        }
    }
}
