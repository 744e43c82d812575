/*
 * Helper objects for the enclosing qcrfv while a client processes the server's hello reply, as the
 * error texts name ClientWaitForServerHelloState. Each class keeps its inputs in public fields
 * that must be set before its methods run. Its methods are shaped to be passed as delegates to
 * chaining helpers such as ncavr.bgtpf, which carry ovpwz results. Checks return a tuhax.vdlpv
 * result with a message on failure and mnrgb.npvfy on success. eenuk holds a long chain whose
 * steps each receive every earlier result nested in one parameter. The other classes check the
 * server's key share against the client's PSK modes and groups, and a ticket's hash against the
 * server's cipher suite.
 */
using System;
using System.Collections.Generic;

namespace gjgit
{
    internal partial class qcrfv : rcgbz
    {
        private sealed partial class jgxpl
        {
            /// <summary>
            /// Ignores both arguments and builds the result only from the zazbs member, using its
            /// yqpwg value and sywxm.tbapu.
            /// </summary>
            internal ojljc qdtdz(

            jjwrw<hoepg<ndwic<dlqno<imhgx<nwrnr<qkbzi<epvec<pjcet<dgrfw<lfocs<yfatn<qqjjl<tubfr<iasgr<nnbti<egazq<lmgrz<kjxrf, mnrgb>, zywmx>, zywmx>, oeaoq>,
            vaytt>, mnrgb>, mnrgb>, jebjx>, mnrgb>, mnrgb>, ydsum>, mnrgb>, hjcnw>, htzma>, cozgd>, htzma>, ixomp>, mnrgb> p0, mnrgb p1)
            {
                return new ojljc(zazbs.vqdvs.lpaqm(zazbs, sywxm.tbapu, zazbs.yqpwg));
            }
        }

        /// <summary>
        /// Step callbacks for one chain. Each method's parameter type wraps the previous parameter
        /// type together with the previous step's output, so later steps reach earlier results
        /// through accessor paths such as dzcio.cifmp.vwdhw. cfnjn and vkbnr must be assigned
        /// before any step runs.
        /// </summary>
        private sealed class eenuk
        {
            public qcrfv cfnjn;

            public gpuim vkbnr;

            /// <summary>
            /// Starts the chain from the captured vkbnr and ignores its argument. zxswj later calls
            /// xgjyi again, using a value read from the chain.
            /// </summary>
            internal ovpwz<cozgd> ehwbp(
            kjxrf p0)
            {
                return cfnjn.xgjyi(vkbnr);
            }

            internal ovpwz<mnrgb> dfudz(
            adpte<kjxrf, cozgd> p0)
            {
                return cfnjn.ixyyi();
            }

            internal ovpwz<zywmx> jytzm(
            godoo<adpte<kjxrf, cozgd>, mnrgb> p0)
            {
                // Takes the last zywmx that cfnjn.gkiye yields. Enumerable.Last throws
                // InvalidOperationException when there is none, so at least one must exist by this
                // step.
                return ncavr.ppjrd<zywmx>(System.Linq.Enumerable.Last<zywmx>(cfnjn.gkiye<zywmx>()));
            }

            internal ovpwz<oeaoq> mnwec(
            dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx> p0)
            {
                return qcrfv.xbbll(vkbnr, p0.hyobb);
            }

            internal ovpwz<ipwmq> vekdf(
            iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq> p0)
            {
                return qcrfv.kvrkh(vkbnr);
            }

            internal ovpwz<ixpql<yvxrx>> fhoas(
            zwwjh<yqqjx<zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx>, mnrgb>, mnrgb> p0)
            {
                return qcrfv.qkxkl(vkbnr);
            }

            /// <summary>
            /// ToArray runs the guwax sequence once, here, and stores the result next to p0. Later
            /// steps therefore see a fixed array, not a sequence that is evaluated again on each
            /// read.
            /// </summary>
            internal fryzn<yzhuy<zwwjh<yqqjx<zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx>, mnrgb>, mnrgb>,
            ixpql<yvxrx>>, skkvl[]> lgsgq(
            yzhuy<zwwjh<yqqjx<zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx>, mnrgb>, mnrgb>,
            ixpql<yvxrx>> p0)
            {
                return new fryzn<yzhuy<zwwjh<yqqjx<zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx>, mnrgb>, mnrgb>,
            ixpql<yvxrx>>, skkvl[]>(p0,
            System.Linq.Enumerable.ToArray<skkvl>(cfnjn.guwax(p0.dzcio.cifmp.vwdhw.ltfip.yfycg.pkfkf.yqbxj.hyobb, p0.vacem, p0.dzcio.cifmp.vwdhw.ltfip.yfycg.xwejt)));
            }

            /// <summary>
            /// Attaches the hash algorithm that sklvn.eilsg gives for the udcmu value. lrfkl.trdiw
            /// uses the same lookup to derive the cipher suite hash.
            /// </summary>
            internal jbgci<fryzn<yzhuy<zwwjh<yqqjx<zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx>, mnrgb>,
            mnrgb>, ixpql<yvxrx>>, skkvl[]>, Rebex.Security.Cryptography.HashingAlgorithmId> yqcuq(
            fryzn<yzhuy<zwwjh<yqqjx<zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx>, mnrgb>, mnrgb>,
            ixpql<yvxrx>>, skkvl[]> p0)
            {
                return new jbgci<fryzn<yzhuy<zwwjh<yqqjx<zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx>,
                mnrgb>, mnrgb>, ixpql<yvxrx>>, skkvl[]>, Rebex.Security.Cryptography.HashingAlgorithmId>(p0,
                cfnjn.sklvn.eilsg(p0.rrhbg.dzcio.cifmp.vwdhw.ltfip.yfycg.pkfkf.udcmu));
            }

            internal ovpwz<zywmx> liqeq(
            jbgci<fryzn<yzhuy<zwwjh<yqqjx<zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx>, mnrgb>,
            mnrgb>, ixpql<yvxrx>>, skkvl[]>, Rebex.Security.Cryptography.HashingAlgorithmId> p0)
            {
                return cfnjn.tzzzq(p0.qxygg.rrhbg.dzcio.cifmp.vwdhw.ltfip.yfycg.pkfkf.yqbxj.hyobb, p0.jbghp);
            }

            internal ovpwz<zywmx> wmndo(
            llsse<jbgci<fryzn<yzhuy<zwwjh<yqqjx<zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx>, mnrgb>, mnrgb>,
            ixpql<yvxrx>>, skkvl[]>, Rebex.Security.Cryptography.HashingAlgorithmId>, zywmx> p0)
            {
                // The array stored by lgsgq is read back through qxygg.hnwov and cast to
                // fdcts<skkvl> for ewnrx, alongside vkbnr and the udcmu value.
                return cfnjn.ewnrx(p0.ftary, vkbnr, p0.idoix.qxygg.rrhbg.dzcio.cifmp.vwdhw.ltfip.yfycg.pkfkf.udcmu, (fdcts<skkvl>) p0.idoix.qxygg.hnwov);
            }

            internal ovpwz<cozgd> mevyx(
            omxgp<llsse<jbgci<fryzn<yzhuy<zwwjh<yqqjx<zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx>, mnrgb>,
            mnrgb>, ixpql<yvxrx>>, skkvl[]>, Rebex.Security.Cryptography.HashingAlgorithmId>, zywmx>, zywmx> p0)
            {
                return cfnjn.fgecp(p0.pywjr);
            }

            internal ovpwz<cozgd> zxswj(
            mkmjq<omxgp<llsse<jbgci<fryzn<yzhuy<zwwjh<yqqjx<zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx>, mnrgb>,
            mnrgb>, ixpql<yvxrx>>, skkvl[]>, Rebex.Security.Cryptography.HashingAlgorithmId>, zywmx>, zywmx>, cozgd> p0)
            {
                // Calls xgjyi again, this time with dghsm taken from the chain instead of the
                // captured vkbnr.
                return cfnjn.xgjyi(p0.dghsm);
            }

            internal ojljc wruko(
            mkmjq<omxgp<llsse<jbgci<fryzn<yzhuy<zwwjh<yqqjx<zsbgi<nosxb<szhqo<iasgr<dbwgp<godoo<adpte<kjxrf, cozgd>, mnrgb>, zywmx>, oeaoq>, ipwmq>, skkvl>, jebjx>, mnrgb>,
            mnrgb>, ixpql<yvxrx>>, skkvl[]>, Rebex.Security.Cryptography.HashingAlgorithmId>, zywmx>, zywmx>, cozgd> p0, cozgd p1)
            {
                // Ignores p1 and builds the result from cfnjn and pbpjh.pywjr. That is the same
                // pywjr member that mevyx passed to fgecp.
                return new ojljc((wkjoq) cfnjn, (cozgd) p0.pbpjh.pywjr);
            }
        }

        private sealed class memni
        {
            public zywmx tulmf;

            public qcrfv.vaytt gltiq;

            internal ovpwz<mnrgb> mogni(
            empke p0)
            {
                // Single requires exactly one extension of kind dvrvz.wrlbp in tulmf. It throws
                // InvalidOperationException if that extension is missing or repeated.
                nffwe pskModes = System.Linq.Enumerable.Single<skkvl>(tulmf.zxtvg(dvrvz.wrlbp)).updbg<nffwe>();

                ixpql<cdjdm> serverKeyShare = gltiq.ejvjx;

                // As the two messages state, the first branch fails when the client's modes
                // exclude the DHE variant yet the server sent a key share. The second fails when
                // plain PSK is excluded yet the server sent none. When both mode flags, or
                // neither, are set, no branch matches and the check passes.
                if (pskModes.qsfjb() && !pskModes.tkpqe() && serverKeyShare.szlgi)
                {
                    return (ovpwz<mnrgb>) tuhax.vdlpv(
                    "ClientWaitForServerHelloState/checkServerRespectsClientPskExchangeMode - ClientHello does not allow PskDHeKe in the PskKeyExchangeModesExtension, but ServerHello contains KeyServerShare extension.");
                }

                if (!pskModes.qsfjb() && pskModes.tkpqe() && serverKeyShare.gulrm)
                {
                    return (ovpwz<mnrgb>) tuhax.vdlpv(
                    "ClientWaitForServerHelloState/checkServerRespectsClientPskExchangeMode - ClientHello does not allow Psk(only)ke in the PskKeyExchangeModesExtension, but ServerHello does not contain KeyServerShare extension.");
                }

                return ncavr.ppjrd<mnrgb>(mnrgb.npvfy);
            }
        }

        private sealed class vkcrc
        {
            public gpuim qzeps;

            public zywmx bcihk;

            internal ovpwz<mnrgb> byglu(
            mnrgb p0)
            {
                return qcrfv.nwgyw(qzeps);
            }

            internal ovpwz<oeaoq> uofpo(
            wdyip<mnrgb, mnrgb> p0)
            {
                return qcrfv.emezs(qzeps, bcihk);
            }
        }

        private sealed class wxpre
        {
            public IEnumerable<skkvl> qlesm;

            internal IEnumerable<skkvl> lrfnq(
            yvxrx p0)
            {
                return gvguv.tozch<skkvl>(qlesm, (skkvl) p0);
            }

            internal IEnumerable<skkvl> bfhfh()
            {
                return qlesm;
            }
        }

        private sealed class avbng
        {
            public ipwmq yiqzr;

            internal bool xeqsx(
            yfuyv p0)
            {
                return p0.vceww.Equals((object) yiqzr.whcbi);
            }
        }

        private sealed class jtqli
        {
            public ipwmq edmyf;

            internal bool tpvte(
            ixomp p0)
            {
                return p0.Equals((object) edmyf.whcbi);
            }
        }

        private sealed class bqepy
        {
            public jebjx fumdv;

            public gpuim wlqjm;

            internal ovpwz<mnrgb> kssus(
            cdjdm p0)
            {
                qcrfv.mowuj groupCheck = new qcrfv.mowuj();

                ixomp serverGroup = p0.azbox.vceww;

                // nzgmb must hold the server group before qvrsi calls cagvw or bgtpf calls mkoad,
                // because both compare against it.
                groupCheck.nzgmb = serverGroup;

                // qvrsi tests the client's fumdv.qxkst groups with the cagvw predicate. When it
                // returns false, the server entry is rejected with the message below.
                if (!fumdv.qxkst.qvrsi(new Func<ixomp, bool>(groupCheck.cagvw)))
                {
                    return (ovpwz<mnrgb>) tuhax.vdlpv(
                    "ClientWaitForServerHelloState/checkServerKeyShare - KeyShare extension - unexpected KeyShareEntry. KeyShareClientHello extension does not allow server entry.");
                }

                // Without wlqjm there is no earlier selected group to compare, so the entry
                // passes. Otherwise kvrkh's result goes to mkoad, which fails when its whcbi
                // differs from the server group.
                if (wlqjm == null)
                {
                    return (ovpwz<mnrgb>) mnrgb.npvfy;
                }

                return ncavr.bgtpf<ipwmq, mnrgb>(qcrfv.kvrkh(wlqjm), new Func<ipwmq, ovpwz<mnrgb>>(groupCheck.mkoad));
            }

            /// <summary>
            /// The counterpart that takes no entry: it fails whenever wlqjm is set and passes
            /// otherwise.
            /// </summary>
            internal ovpwz<mnrgb> ohahx()
            {
                if (wlqjm != null)
                {
                    return (ovpwz<mnrgb>) tuhax.vdlpv(
                    "ClientWaitForServerHelloState/checkServerKeyShare - KeyShare extension - KeyShareHelloRetryRequest.SelectedGroup != KeyShareServerHello.ServerShare.Group.");
                }

                return (ovpwz<mnrgb>) mnrgb.npvfy;
            }
        }

        private sealed class mowuj
        {
            public ixomp nzgmb;

            internal bool cagvw(
            ixomp p0)
            {
                return p0.Equals((object) nzgmb);
            }

            internal ovpwz<mnrgb> mkoad(
            ipwmq p0)
            {
                if (nzgmb != p0.whcbi)
                {
                    return (ovpwz<mnrgb>)
                    tuhax.vdlpv(
                    "ClientWaitForServerHelloState/checkServerKeyShare - KeyShare extension - KeyShareHelloRetryRequest.SelectedGroup != KeyShareServerHello.ServerShare.Group.");
                }

                return (ovpwz<mnrgb>) mnrgb.npvfy;
            }
        }

        private sealed class rokkx
        {
            public lpaou qiicm;

            public ixomp? zdsyh;

            public ixpql<jqqyp> smcld;

            internal void elvzj(
            cdjdm p0)
            {
                // Returns nothing and works only through side effects. zdsyh is written first
                // because its value feeds the ajffd lookup, and every call overwrites both zdsyh
                // and smcld.
                zdsyh = new ixomp?(p0.azbox.vceww);

                fguvc groupInfo = qiicm.ajffd(zdsyh.Value);

                smcld = new jqqyp(groupInfo.rcmkd, groupInfo.wxcfw, p0.azbox.uczdr);
            }
        }

        private sealed class zauvv
        {
            public ydsum dtzej;

            public qcrfv fnzbq;

            public hjcnw lqqav;

            internal htzma jmxyg()
            {
                // The array length comes from dtzej.zarxm, so a zarxm of 32 gives a 32-byte array.
                // The array is wrapped in pjeek and handed to sdaap.
                pjeek e = new pjeek((fdcts<byte>) new byte[(int) dtzej.zarxm]);
                return fnzbq.zfluc.sdaap(fnzbq.cvcxj, e, dtzej, lqqav.mlnau());
            }
        }

        private sealed class lrfkl
        {
            public qcrfv isqtk;

            public oeaoq awujs;

            internal ovpwz<mnrgb> trdiw(
            empke p0)
            {
                // Example: if sklvn.eilsg maps the cipher suite in awujs to SHA-256 and the
                // ticket's ywkjv is also SHA-256, the check passes. A ticket whose ywkjv is
                // SHA-384 gets the failure result instead.
                Rebex.Security.Cryptography.HashingAlgorithmId suiteHash = isqtk.sklvn.eilsg(awujs);

                if (p0.ywkjv == suiteHash)
                {
                    return ncavr.ppjrd<mnrgb>(mnrgb.npvfy);
                }

                return (ovpwz<mnrgb>)
                tuhax.vdlpv(
                "ClientWaitForServerHelloState/checkPskHashCompatibilityResult - Server hash algorithm in cipher suite does not match PSK ticket hash algorithm.");
            }
        }

        private sealed class icaob
        {
            public Rebex.Security.Cryptography.HashingAlgorithmId xiesh;

            /// <summary>
            /// Predicate that keeps tickets whose hash equals xiesh. Unlike lrfkl it returns a
            /// plain bool instead of a failure result.
            /// </summary>
            internal bool soxsf(
            empke p0)
            {
                return p0.ywkjv == xiesh;
            }
        }
    }
}
