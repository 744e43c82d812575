/*
 * Builds a qwkbl hello for TLS and turns it into the first stage result. qcetm chains lcbxp,
 * CreateClientHello, pczkr and a second lcbxp, then pairs the outcome with the next stage from
 * ndbzy.emyde. CreateClientHello takes random and session bytes from the injected generator, makes
 * key pairs for flagged groups and collects extensions in a wruwb builder. When tickets qualify,
 * it adds a pre-shared key offer, which BindPreSharedKey then binds through the ticket and binder
 * services.
 */
using System;
using System.Linq;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security;
using Rebex.Security.Certificates;
using System.Diagnostics.CodeAnalysis;

namespace aymjo
{
    internal class rozfc :
        zrhjr
    {
        private readonly opayy binderService;
        private readonly ugbcj keyPairFactory;
        private readonly lngjq randomGenerator;
        private readonly uopwu ticketService;

        /// <summary>
        /// All four services are required: a null one throws ArgumentNullException before any field
        /// is set. The base is given stage fbthq.cllfe and hardLimitBytes.
        /// </summary>
        public rozfc(shgcv rnContext, lshyp clientStream, int hardLimitBytes, lngjq randomBytesGenerator, ugbcj keyPairGenerator, uopwu pskTicketService, opayy pskBinderService)
            : base(rnContext, clientStream, klafq.zikyd, fbthq.cllfe, hardLimitBytes, ttjij<vbwhg>.easth)
        {
            if (randomBytesGenerator == null)
            {
                throw new ArgumentNullException("randomBytesGenerator");
            }
            if (keyPairGenerator == null)
            {
                throw new ArgumentNullException("keyPairGenerator");
            }
            if (pskTicketService == null)
            {
                throw new ArgumentNullException("pskTicketService");
            }
            if (pskBinderService == null)
            {
                throw new ArgumentNullException("pskBinderService");
            }
            randomGenerator = randomBytesGenerator;
            keyPairFactory = keyPairGenerator;
            ticketService = pskTicketService;
            binderService = pskBinderService;
        }

        /// <summary>
        /// Stores both values in the inherited xmvbo and dhita fields; a null optionalValue is
        /// stored as it is.
        /// </summary>
        public void yxtlu(int value, int? optionalValue)
        {
            xmvbo = value;
            dhita = optionalValue;
        }

        protected override gtekp<jdgku> qcetm(ghquf clientHelloMessageInfo)
        {
            // The lambda ignores the devum from lcbxp, so the record and the hello are only
            // paired; the hello does not depend on it.
            gtekp<rsnbz<devum, qwkbl>> first = avqik.mizzn<devum, qwkbl, rsnbz<devum, qwkbl>>(
                lcbxp(clientHelloMessageInfo),
                new hbcjq<devum, gtekp<qwkbl>>(previous => CreateClientHello(clientHelloMessageInfo)),
                (record, hello) => new rsnbz<devum, qwkbl>(record, hello));
            // pczkr and then the second lcbxp both receive the built hello through rvbzg, which
            // the third step reaches through esrco on the nested pair.
            gtekp<hrvhf<rsnbz<devum, qwkbl>, devum>> second = avqik.mizzn<rsnbz<devum, qwkbl>, devum, hrvhf<rsnbz<devum, qwkbl>, devum>>(
                first,
                new hbcjq<rsnbz<devum, qwkbl>, gtekp<devum>>(previous => pczkr(previous.rvbzg)),
                (previous, record) => new hrvhf<rsnbz<devum, qwkbl>, devum>(previous, record));
            gtekp<hjzez<hrvhf<rsnbz<devum, qwkbl>, devum>, devum>> third = avqik.mizzn<hrvhf<rsnbz<devum, qwkbl>, devum>, devum, hjzez<hrvhf<rsnbz<devum, qwkbl>, devum>, devum>>(
                second,
                new hbcjq<hrvhf<rsnbz<devum, qwkbl>, devum>, gtekp<devum>>(previous => lcbxp(previous.esrco.rvbzg)),
                (previous, record) => new hjzez<hrvhf<rsnbz<devum, qwkbl>, devum>, devum>(previous, record));
            gtekp<grgfr<hjzez<hrvhf<rsnbz<devum, qwkbl>, devum>, devum>, wlwpi>> withState = avqik.lhrkr<hjzez<hrvhf<rsnbz<devum, qwkbl>, devum>, devum>, grgfr<hjzez<hrvhf<rsnbz<devum, qwkbl>, devum>, devum>, wlwpi>>(
                third,
                new hbcjq<hjzez<hrvhf<rsnbz<devum, qwkbl>, devum>, devum>, grgfr<hjzez<hrvhf<rsnbz<devum, qwkbl>, devum>, devum>, wlwpi>>(previous => new grgfr<hjzez<hrvhf<rsnbz<devum, qwkbl>, devum>, devum>, wlwpi>(previous, ndbzy.emyde(this, fbthq.txavz, qslxc))));
            // The jdgku carries dxzyc and hypzp.eujtk.xmprb, the latter reached through the nested
            // pairs.
            return avqik.lhrkr<grgfr<hjzez<hrvhf<rsnbz<devum, qwkbl>, devum>, devum>, wlwpi>, jdgku>(
                withState,
                new hbcjq<grgfr<hjzez<hrvhf<rsnbz<devum, qwkbl>, devum>, devum>, wlwpi>, jdgku>(item => new jdgku(item.dxzyc, item.hypzp.eujtk.xmprb)));
        }

        private static odbhi<hfgcr> GetSupportedVersions(deypo options)
        {
            return options.mntqe;
        }

        private gtekp<qwkbl> CreateClientHello(ghquf clientHelloMessageInfo)
        {
            deypo options = clientHelloMessageInfo.qpwji;
            uaktb = options;
            // Both random and sessionId are 32 fresh bytes from the injected generator.
            lpinh<byte> random = randomGenerator.ihaga(32);
            lpinh<byte> sessionId = randomGenerator.ihaga(32);
            // The default odbhi means no shares, and fnnnp tests for that state below.
            odbhi<bdqyp> keyShares = default(odbhi<bdqyp>);
            if (options.mrwwi)
            {
                qqegq.dbvys(LogLevel.Debug, "TLS", "Generating key shares.");
                int generated = 0;
                // Only groups with vtdky get a key pair, and each pair is registered on
                // clientHelloMessageInfo through tgesu.
                for (int index = 0; index < options.xxsmw.tcgck; index++)
                {
                    hmzje group = options.xxsmw[index];
                    if (group.vtdky)
                    {
                        generated++;
                        rubue keyPair = keyPairFactory.bkylm(group.jqytn);
                        clientHelloMessageInfo.tgesu(keyPair);
                        // Only the first pair becomes keyShares here. With groups A and C flagged
                        // and B not, generated ends at 2, so the step below rebuilds the list.
                        if (keyShares.fnnnp)
                        {
                            keyShares = new odbhi<bdqyp>(new bdqyp(keyPair.fypzn, keyPair.jnbfn));
                        }
                    }
                }
                // With two or more pairs, the list is rebuilt from every rubue in fgvis. The
                // single-pair case keeps its one share and does not read fgvis.
                if (generated > 1)
                {
                    keyShares = clientHelloMessageInfo.fgvis.Select(new Func<rubue, bdqyp>(keyPair => new bdqyp(keyPair.fypzn, keyPair.jnbfn))).ToArray();
                }
                if (keyShares.fnnnp)
                {
                    qqegq.dbvys(LogLevel.Debug, "TLS", "No key shares generated.");
                }
                else if (qqegq.Level <= LogLevel.Debug)
                {
                    // The delegate only runs when the message can be logged at Debug level, so
                    // vrrsq.kyszh formats share names only then.
                    qjone.xgiai(qqegq, LogLevel.Debug, "TLS", new Func<string>(delegate
                    {
                        return "Key shares generated (" + string.Join(", ", keyShares.Select((Func<bdqyp, string>)((bdqyp share) => vrrsq.kyszh(share.urbto))).ToArray()) + ").";
                    }));
                }
            }
            wruwb newInlineBuilder = wruwb.ohept();
            // Whether pgqvt has entries decides both the dghqh extension and whether a pre-shared
            // key can be offered at all.
            bool anyListed = options.pgqvt.Any();
            if (anyListed)
            {
                newInlineBuilder.jsqoi(new dghqh(options.pgqvt, (lfflc)1));
            }
            // These extensions and fomhd are added every time, in this order. keyShares is still
            // the default when mrwwi is off or no group was flagged.
            newInlineBuilder.jsqoi(new lefaq(GetSupportedVersions(options), (lfflc)1));
            newInlineBuilder.jsqoi(new mmkjj(options.fsbvf, (lfflc)1));
            newInlineBuilder.jsqoi(new mtues((xblaa)13, options.iephi, (lfflc)1));
            newInlineBuilder.jsqoi(new fomhd(keyShares, (lfflc)1));
            if (!options.kwmcp && options.fvucr.kzjin)
            {
                newInlineBuilder.jsqoi(new hgmmz(options.fvucr, (lfflc)1));
            }
            if (options.spkdq)
            {
                newInlineBuilder.jsqoi(new hscqi(null, (lfflc)1));
            }
            if (options.tgjsk)
            {
                newInlineBuilder.jsqoi(kqsse.vxvjy);
            }
            bool customized = options.uspsj.ezhvx;
            TlsParameters tlsParameters = null;
            // With custom settings, the TlsParameters from uspsj are applied to the builder here
            // and to the finished hello again through olokz.tctnt.
            if (customized)
            {
                tlsParameters = options.uspsj.fnnqs();
                olokz.lyojx(tlsParameters, newInlineBuilder);
            }
            odbhi<ttuzi> tickets = options.kkege;
            bool offerPsk;
            // An offer needs pgqvt entries. If hipop holds and shsrt has hnihf, a key is offered.
            // Otherwise, when ejdsy holds, zvfyo applies the hnihf test across opnag, and this
            // also covers a hipop value whose shsrt lacks hnihf.
            if (anyListed)
            {
                if (tickets.hipop && tickets.shsrt.hnihf)
                {
                    offerPsk = true;
                }
                else if (tickets.ejdsy)
                {
                    offerPsk = tickets.opnag.zvfyo(new Func<ttuzi, bool>(ticket => ticket.hnihf));
                }
                else
                {
                    offerPsk = false;
                }
            }
            else
            {
                offerPsk = false;
            }
            ttjij<ituzj> pskOffer = ttjij<ituzj>.easth;
            // The zero-valued rzjss is added before any ituzj, so when both are present the
            // pre-shared key entry comes after it.
            if (options.qvgir)
            {
                rzjss pskExtension = new rzjss((ushort)0, (lfflc)1);
                newInlineBuilder.jsqoi(pskExtension);
            }
            // pskOffer keeps the ituzj so that BindPreSharedKey can read its rtslj; it stays easth
            // when nothing is offered.
            if (offerPsk)
            {
                ituzj preSharedKey = aczcc.jaazx(tickets);
                newInlineBuilder.jsqoi(preSharedKey);
                pskOffer = preSharedKey;
            }
            qwkbl hello = new qwkbl((hfgcr)771, random, sessionId, clientHelloMessageInfo.ucbxl, qwkbl.ktnea, newInlineBuilder, pskOffer);
            qwkbl finalHello = (customized ? olokz.tctnt(hello, tlsParameters) : hello);
            if (options.qvgir)
            {
                finalHello.xzaij(options.xqsda);
            }
            gtekp<qwkbl> result = finalHello.sdjna ? BindPreSharedKey(finalHello, options, pskOffer, tickets) : finalHello;
            // The hello built here is disposed whenever the result does not hold it, for example
            // when tctnt returned another object or the binding gave dksoy.
            if (result.dksoy || result.cdkbs != hello)
            {
                hello.Dispose();
            }
            return result;
        }

        /// <summary>
        /// Serializes hello with ummpo.nlwlp and stores the bytes in hcmch before aczcc.tdbrn runs,
        /// so tdbrn gets a hello that already carries them. On biydk, the txtpf of the cezfa goes
        /// to swxer: shsrt goes to sjomt when hipop holds, and isdir goes to vmxwt otherwise. vwmft
        /// is then returned; in every other case jhtdy is returned.
        /// </summary>
        private gtekp<qwkbl> BindPreSharedKey(qwkbl hello, deypo options, ttjij<ituzj> pskOffer, odbhi<ttuzi> tickets)
        {
            lpinh<byte> data = ummpo.nlwlp(hello);
            hello.hcmch = data;
            odbhi<ebebq> rtslj = pskOffer.fnnqs().uswfy.rtslj;
            gtekp<cezfa> binding = aczcc.tdbrn(hello, options, tickets, rtslj, ticketService, binderService);
            if (binding.biydk)
            {
                cezfa cdkbs = binding.cdkbs;
                odbhi<vnrkl> txtpf = cdkbs.txtpf;
                if (txtpf.hipop)
                {
                    swxer.sjomt(txtpf.shsrt);
                }
                else
                {
                    swxer.vmxwt(txtpf.isdir);
                }
                return cdkbs.vwmft;
            }
            return binding.jhtdy;
        }
    }
}
