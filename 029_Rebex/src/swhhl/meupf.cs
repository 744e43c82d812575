/*
 * Builds and sends an outgoing TLS 1.3 hello and then hands off to the state jykys.rfxsb. The
 * constructor checks and stores four helper services. xpfqs chains the steps: xxomx, building the
 * hello, byrhm, xxomx again, then the next state. CreateClientHello gathers the random values, key
 * shares and extensions from the wqdur parameters held in context.jkogv. It can rewrite the hello
 * with legacy cipher suites. AddPskBinders runs only for hellos whose jveez flag is set.
 */
namespace swhhl
{
    internal class meupf : abhfi
    {
        private readonly dmncu pskBinderService;

        private readonly kefyi keyPairGenerator;

        private readonly rebjp randomBytesGenerator;

        private readonly egses pskTicketService;

        public meupf(bbmsm machine, uhcae session, int timeout, rebjp randomBytesGenerator, kefyi keyPairGenerator, egses pskTicketService, dmncu pskBinderService) : base(machine, session, qncvh.rojun, jykys.rzfyn, (long)timeout, vmlce<aiiwg>.dsfjo)
        {
            if (randomBytesGenerator == null)
            {
                throw new System.ArgumentNullException("randomBytesGenerator");
            }
            if (keyPairGenerator == null)
            {
                throw new System.ArgumentNullException("keyPairGenerator");
            }
            if (pskTicketService == null)
            {
                throw new System.ArgumentNullException("pskTicketService");
            }
            if (pskBinderService == null)
            {
                throw new System.ArgumentNullException("pskBinderService");
            }
            this.randomBytesGenerator = randomBytesGenerator;
            this.keyPairGenerator = keyPairGenerator;
            this.pskTicketService = pskTicketService;
            this.pskBinderService = pskBinderService;
        }

        /// <summary>
        /// Stores both values into inherited fields so later steps can read them. secondaryValue
        /// may be null.
        /// </summary>
        public void ssjfv(int primaryValue, System.Nullable<int> secondaryValue)
        {
            zhlyz = primaryValue;
            ggafd = secondaryValue;
        }

        /// <summary>
        /// Each msnqk.zwhzh call runs the next step on the previous result and pairs the two
        /// values, so the order is fixed: xxomx, then CreateClientHello, then byrhm on that hello,
        /// then xxomx again. The last zzdvk builds the tqnle from the next-state result and from
        /// the hello's pihxk.iohkr.
        /// </summary>
        protected override psikz<tqnle> xpfqs(zhhsq context)
        {
            return msnqk.zzdvk<sejnn<ampfb<dibwm<vuhxq<vfjzj, nmmod>, vfjzj>, vfjzj>, mnqcw>, tqnle>(
                msnqk.zzdvk<ampfb<dibwm<vuhxq<vfjzj, nmmod>, vfjzj>, vfjzj>, sejnn<ampfb<dibwm<vuhxq<vfjzj, nmmod>, vfjzj>, vfjzj>, mnqcw>>(
                    msnqk.zwhzh<dibwm<vuhxq<vfjzj, nmmod>, vfjzj>, vfjzj, ampfb<dibwm<vuhxq<vfjzj, nmmod>, vfjzj>, vfjzj>>(
                        msnqk.zwhzh<vuhxq<vfjzj, nmmod>, vfjzj, dibwm<vuhxq<vfjzj, nmmod>, vfjzj>>(
                            msnqk.zwhzh<vfjzj, nmmod, vuhxq<vfjzj, nmmod>>(
                                xxomx(context),
                                flushed => CreateClientHello(context),
                                (flushed, hello) => new vuhxq<vfjzj, nmmod>(flushed, hello)),
                            step => byrhm(step.stguk),
                            (step, sent) => new dibwm<vuhxq<vfjzj, nmmod>, vfjzj>(step, sent)),
                        step => xxomx(step.csagi.stguk),
                        (step, flushed) => new ampfb<dibwm<vuhxq<vfjzj, nmmod>, vfjzj>, vfjzj>(step, flushed)),
                    step => new sejnn<ampfb<dibwm<vuhxq<vfjzj, nmmod>, vfjzj>, vfjzj>, mnqcw>(step, vrnvo.gxorj(this, jykys.rfxsb, viqfo))),
                step => new tqnle(step.dmrxr, (kifix<vfjzj>)step.awrtk.pihxk.iohkr));
        }

        private psikz<nmmod> CreateClientHello(zhhsq context)
        {
            wqdur parameters = context.jkogv;
            // The parameters are kept on the instance in matpd, so later handshake steps can read
            // what this hello offered.
            matpd = parameters;
            // clientRandom and sessionId are each 32 fresh bytes from the injected generator.
            urpyx<byte> clientRandom = randomBytesGenerator.qulew(32);
            urpyx<byte> sessionId = randomBytesGenerator.qulew(32);
            kifix<ffxla> keyShares = default(kifix<ffxla>);
            // Key shares are generated only when nuxnb is set; otherwise keyShares stays default
            // and is still sent, empty, in the nyamm extension below.
            if (parameters.nuxnb)
            {
                txbey.mlxoo(Rebex.LogLevel.Debug, "TLS", "Generating key shares.");
                int keyShareCount = 0;
                for (int index = 0; index < parameters.fulst.caprc; index++)
                {
                    juspg group = parameters.fulst[index];
                    // Only groups flagged gsawj get a key pair. Each pair is registered with
                    // context.nuwpy, but keyShares keeps only the first one made.
                    if (group.gsawj)
                    {
                        keyShareCount++;
                        jpatv keyPair = keyPairGenerator.pajem(qncvh.rojun, group.bmyie);
                        context.nuwpy(keyPair);
                        if (keyShares.ajcpu)
                        {
                            keyShares = new kifix<ffxla>(new ffxla(keyPair.kjhxv, keyPair.ssrso));
                        }
                    }
                }
                // With two or more generated pairs, the first-only value is replaced by shares
                // built from every pair in context.ktngr. Example: fulst has three groups and two
                // are flagged, so keyShareCount is 2 and the list comes from ktngr.
                if (keyShareCount > 1)
                {
                    keyShares = (kifix<ffxla>)yzjwh.rldjs<ffxla>(yzjwh.hrwps<jpatv, ffxla>(context.ktngr, keyPair => new ffxla(keyPair.kjhxv, keyPair.ssrso)));
                }
                if (keyShares.ajcpu)
                {
                    txbey.mlxoo(Rebex.LogLevel.Debug, "TLS", "No key shares generated.");
                }
                else if (txbey.Level <= Rebex.LogLevel.Debug)
                {
                    probh.jhcbp(txbey, Rebex.LogLevel.Debug, "TLS", new mrdfz<string>(() => uaoox.srcms("Key shares generated ({0}).", (object)string.Join(", ", yzjwh.rldjs<string>(yzjwh.hrwps<ffxla, string>((System.Collections.Generic.IEnumerable<ffxla>)(object)keyShares, share => sjrbc.hstvb(share.klxep)))))));
                }
            }
            szsfa extensions = szsfa.expsv();
            // hasPskModes gates both the mode extension here and any PSK offer below.
            bool hasPskModes = yzjwh.axllr<Rebex.Net.Tls13.HandshakeProtocol.Extensions.PskKeyExchangeMode>((System.Collections.Generic.IEnumerable<Rebex.Net.Tls13.HandshakeProtocol.Extensions.PskKeyExchangeMode>)(object)parameters.mgefh);
            if (hasPskModes)
            {
                extensions.eufxk(new mfjrq(parameters.mgefh, (xkkkx)(byte)1));
            }
            extensions.eufxk(new vwour(GetSupportedVersions(parameters), (xkkkx)(byte)1));
            extensions.eufxk(new zlcsz(parameters.ofkpy, (xkkkx)(byte)1));
            extensions.eufxk(new gpfuo((eqqxq)(ushort)13, parameters.alfpq, (xkkkx)(byte)1));
            extensions.eufxk(new nyamm(keyShares, (xkkkx)(byte)1));
            // iisam is added only when kfajf is false and zcnfa reports zmzbe.
            if (!parameters.kfajf)
            {
                if (parameters.zcnfa.zmzbe)
                {
                    extensions.eufxk(new iisam((kifix<akusl>)parameters.zcnfa, (xkkkx)(byte)1));
                }
            }
            if (parameters.oxdfv)
            {
                extensions.eufxk(new kcjuh(default(System.Nullable<uint>), (xkkkx)(byte)1));
            }
            if (parameters.evwnh)
            {
                extensions.eufxk(mlzam.edwig);
            }
            bool hasLegacyParameters = parameters.pxhcm.uehgu;
            Rebex.Net.TlsParameters legacyParameters = null;
            // With legacy parameters present, cwqzn.xtwur adds its extensions to the same list.
            // legacyParameters is then reused below to pick cipher suites.
            if (hasLegacyParameters)
            {
                legacyParameters = parameters.pxhcm.rlulc();
                cwqzn.xtwur(legacyParameters, extensions);
            }
            if (parameters.zrlov)
            {
                extensions.eufxk(umiuf.viknx);
            }
            kifix<gxsvh> tickets = parameters.ajyfb;
            bool offerPsk;
            // offerPsk is true when zyvzr holds and its single ayekl ticket is upsfh. Otherwise,
            // if nqqri holds, it is true when any ticket in udzyd is upsfh. It is false without
            // PSK modes. Example: two tickets, only the second upsfh, gives true through the list
            // branch.
            if (hasPskModes)
            {
                if (!tickets.zyvzr || !tickets.ayekl.upsfh)
                {
                    if (tickets.nqqri)
                    {
                        urpyx<gxsvh> ticketList = tickets.udzyd;
                        offerPsk = ticketList.miuxg(ticket => ticket.upsfh);
                    }
                    else
                    {
                        offerPsk = false;
                    }
                }
                else
                {
                    offerPsk = true;
                }
            }
            else
            {
                offerPsk = false;
            }
            vmlce<zcmnb> pskExtension = vmlce<zcmnb>.dsfjo;
            // The early-data extension is added before the PSK extension, so the PSK extension
            // stays the last one added to the list.
            if (parameters.jgcve)
            {
                grzfh earlyDataExtension = new grzfh((ushort)0, (xkkkx)(byte)1);
                extensions.eufxk(earlyDataExtension);
            }
            if (offerPsk)
            {
                // pskExtension keeps a handle to the same extension object, so AddPskBinders can
                // read its identities later.
                zcmnb preSharedKey = jrwjn.xajjs(tickets);
                extensions.eufxk(preSharedKey);
                pskExtension = (vmlce<zcmnb>)preSharedKey;
            }
            nmmod clientHello = new nmmod((gbice)(ushort)771, clientRandom, sessionId, context.yuzze, (urpyx<byte>)nmmod.fteos, (aquxm)extensions, pskExtension);
            nmmod finalHello;
            // When the legacy parameters enable TLS 1.0, 1.1 or 1.2, cwqzn.jvnyx rebuilds the
            // hello with the suites picked by kmtax. finalHello may then be a different instance
            // from clientHello.
            if (hasLegacyParameters && legacyParameters.xmiat(Rebex.Net.TlsVersion.TLS10 | Rebex.Net.TlsVersion.TLS11 | Rebex.Net.TlsVersion.TLS12))
            {
                riqcs applicableSuites = kmtax.sueff(legacyParameters);
                if (probh.ldifa(txbey, Rebex.LogLevel.Debug))
                {
                    probh.xikof(txbey, Rebex.LogLevel.Debug, "TLS", "Enabled cipher suites: 0x{0:X}.", (object)legacyParameters.myomw());
                    probh.xikof(txbey, Rebex.LogLevel.Debug, "TLS", "Applicable cipher suites: 0x{0:X}.", (object)applicableSuites.padws);
                }
                fbuor legacySuites = kmtax.zuakl(legacyParameters, applicableSuites, true, null, false, null);
                finalHello = cwqzn.jvnyx(clientHello, legacySuites);
            }
            else
            {
                finalHello = clientHello;
            }
            if (parameters.jgcve)
            {
                // bshex is attached only when early data was offered above.
                finalHello.hyagh(parameters.bshex);
            }
            psikz<nmmod> result = finalHello.jveez ? AddPskBinders(finalHello, parameters, pskExtension, tickets) : (psikz<nmmod>)finalHello;
            // The original hello is disposed when uwajv is set or when the result no longer holds
            // that instance. Example: after a legacy rebuild it is replaced, so it is released.
            // When returned unchanged it stays alive for the caller.
            if (result.uwajv || !object.ReferenceEquals(result.tyzxh, clientHello))
            {
                clientHello.Dispose();
            }
            return result;
        }

        private psikz<nmmod> AddPskBinders(nmmod clientHello, wqdur parameters, vmlce<zcmnb> pskExtension, kifix<gxsvh> tickets)
        {
            // The serialized hello is stored in nudgu before binding, so jrwjn.vueid works on a
            // hello that already carries its bytes.
            urpyx<byte> helloBytes = ivuiz.ecoor(clientHello);
            clientHello.nudgu = helloBytes;
            // pskExtension must hold a value here, because rlulc unwraps it to reach the offered
            // identities.
            kifix<yhjop> identities = pskExtension.rlulc().larep.vkwqq;
            psikz<vhdgw> bindingResult = jrwjn.vueid(clientHello, parameters, tickets, identities, pskTicketService, pskBinderService);
            if (bindingResult.fiwmw)
            {
                vhdgw binding = bindingResult.tyzxh;
                kifix<jfugo> usedTickets = binding.xujxq;
                // With a single used ticket, puiio.itjof takes it; otherwise the whole collection
                // goes to puiio.oayez.
                if (usedTickets.zyvzr)
                {
                    puiio.itjof(usedTickets.ayekl);
                }
                else
                {
                    puiio.oayez((System.Collections.Generic.IEnumerable<jfugo>)usedTickets.uwlmv);
                }
                return (psikz<nmmod>)binding.aldbg;
            }
            // On failure the bjtik value from the binding result is returned instead of a hello.
            return (psikz<nmmod>)bindingResult.bjtik;
        }

        /// <summary>
        /// Returns the hbsek list unchanged; the caller wraps it into the vwour extension.
        /// </summary>
        private static kifix<gbice> GetSupportedVersions(wqdur parameters)
        {
            return parameters.hbsek;
        }
    }
}
