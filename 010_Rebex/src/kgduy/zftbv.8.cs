/*
 * Nested helper classes of zftbv; most of them hold a zftbv instance and the arguments of one
 * operation in public fields. Their methods either run that operation on the instance or pack the
 * stored values into ghgib results built from ozgww.ayyft pairs or ozgww.baxql triples. Many of
 * these methods ignore their own parameter and read only the fields, so a caller must fill the
 * fields before using them. Some classes also need a set order of calls: a setup method writes a
 * field that later methods read. Other classes create nodes, change the shared idjgd and elslc
 * state, or pick a node factory by NodeType.
 */
using System;
using Rebex.IO.FileSystem;

namespace kgduy
{
    internal abstract partial class zftbv : szxyx, cvgfb, bcgul, azkei, IDisposable, eaqag, xhimu, fzbqd, IEquatable<zftbv>
    {
        #region sealed class mtpld

        private sealed partial class mtpld
        {
            /// <summary>
            /// The content argument is ignored; the result depends only on ropqm, xmokt and aufbs,
            /// which are declared in another part of this partial class.
            /// </summary>
            internal NodeContent fszga(NodeContent content)
            {
                return this.ropqm.jowtj(this.xmokt, this.aufbs);
            }
        }
        #endregion


        #region sealed class vwrzh

        private sealed class vwrzh
        {
            /// <summary>
            /// Ignores state and wraps the stored uehcx, so the result matches whatever was
            /// assigned to the field before the call.
            /// </summary>
            internal ghgib<sxwyv> gupgz(object state)
            {
                return new ghgib<sxwyv>(this.uehcx);
            }

            internal sxwyv bttpf(sxwyv ignored)
            {
                return this.yixbx.yzbdh();
            }

            public sxwyv uehcx;

            public zftbv yixbx;
        }
        #endregion


        #region sealed class ugnim

        private sealed class ugnim
        {
            internal void yvxyz()
            {
                // Runs pnuhm and rinfc on the source etyez before vncdu is resolved into lxrgi.
                zftbv.pnuhm(this.etyez, this.vncdu);
                this.wiqsu.rinfc(this.etyez);
                this.lxrgi = this.vncdu;
                // When qwaza is set, vncdu is treated as a daadd and lxrgi becomes the node
                // returned by gwikv; otherwise lxrgi is vncdu itself.
                if (this.vncdu.qwaza)
                {
                    this.lxrgi = (this.vncdu as daadd).gwikv();
                }
                // The knssf passed to the second jrilz call is derived from the resolved lxrgi,
                // not from vncdu.
                knssf kind = this.lxrgi.gnymq.olfrz(this.etyez.nvsij);
                this.wiqsu.jrilz(this.etyez.gnymq, this.vncdu.gnymq);
                this.wiqsu.jrilz(this.etyez.gnymq, kind);
                this.wiqsu.fwkxs(this.etyez.gnymq, this.vncdu.gnymq);
                // This check runs after the jrilz and fwkxs calls, so those calls have already
                // happened when the ArgumentException is thrown for targetNode.
                if (!this.lxrgi.oumsn)
                {
                    throw new ArgumentException(zftbv.jgswp, "targetNode");
                }
            }

            internal ghgib<goths<foclg, foclg>> riaxb(goths<foclg, foclg> pair)
            {
                // Pairs the stored etyez with ssvnf; the incoming pair is not used.
                return new ghgib<goths<foclg, foclg>>(ozgww.ayyft<foclg, foclg>(this.etyez, this.ssvnf));
            }

            internal ghgib<goths<foclg, foclg>> zajnt(foclg node)
            {
                // Pairs the given node first and the stored etyez second, the opposite order to
                // riaxb.
                return new ghgib<goths<foclg, foclg>>(ozgww.ayyft<foclg, foclg>(node, this.etyez));
            }

            /// <summary>
            /// Relies on lxrgi being set by yvxyz; before that it holds null. ofyca receives tuuib
            /// by reference, so the value returned is whatever tuuib holds after that call.
            /// </summary>
            internal foclg wzjql(foclg node)
            {
                this.wiqsu.ofyca(this.etyez, this.lxrgi, ref this.tuuib);
                return this.tuuib;
            }

            public foclg etyez;

            public foclg vncdu;

            public zftbv wiqsu;

            public foclg lxrgi;

            public foclg ssvnf;

            public foclg tuuib;
        }
        #endregion


        #region sealed class ubzgh

        private sealed class ubzgh
        {
            internal void yzgqs()
            {
                // yicis and xbzzp are set here, and ewsze and rkrsi read them, so this must run
                // before either of those.
                this.yicis = this.lxlyf.gnymq.olfrz(this.bsucv.nvsij);
                this.xbzzp = this.pfrce.rhrnx(this.bsucv, this.lxlyf, this.yicis);
            }

            internal ghgib<qmnxf<knssf, foclg, foclg>> ewsze(goths<foclg, foclg> pair)
            {
                // Builds the triple in the order kind, bsucv, lxlyf; the incoming pair is ignored.
                return new ghgib<qmnxf<knssf, foclg, foclg>>(ozgww.baxql<knssf, foclg, foclg>(this.yicis, this.bsucv, this.lxlyf));
            }

            internal ghgib<goths<foclg, foclg>> efxde(foclg node)
            {
                return new ghgib<goths<foclg, foclg>>(ozgww.ayyft<foclg, foclg>(node, this.bsucv));
            }

            internal foclg rkrsi(foclg node)
            {
                // Calls ygjxm when oxyqf rejects xbzzp and mmnkh when it accepts it, in both cases
                // with bsucv and the xbzzp computed in yzgqs.
                if (!this.pfrce.oxyqf(this.xbzzp))
                {
                    return this.pfrce.ygjxm(this.bsucv, this.xbzzp);
                }
                return this.pfrce.mmnkh(this.bsucv, this.xbzzp);
            }

            public knssf yicis;

            public foclg lxlyf;

            public foclg bsucv;

            public foclg xbzzp;

            public zftbv pfrce;
        }
        #endregion


        #region sealed class ofdmr

        private sealed class ofdmr
        {
            internal void nvsin()
            {
                this.lluhh.uhmma(this.qkrct);
            }

            internal ghgib<goths<foclg, knssf>> jdbzc(foclg node)
            {
                // Always pairs qkrct with the fixed knssf.abwjm; the node argument is not used.
                // qwxyh does the same with a caller-supplied kind.
                return new ghgib<goths<foclg, knssf>>(ozgww.ayyft<foclg, knssf>(this.qkrct, knssf.abwjm));
            }

            internal ghgib<goths<foclg, knssf>> qwxyh(knssf kind)
            {
                return new ghgib<goths<foclg, knssf>>(ozgww.ayyft<foclg, knssf>(this.qkrct, kind));
            }

            internal knssf hkttc(knssf kind)
            {
                // The incoming kind is ignored; the result comes from toolp on qkrct.
                return this.lluhh.toolp(this.qkrct);
            }

            public zftbv lluhh;

            public foclg qkrct;
        }
        #endregion


        #region sealed class kaztm

        private sealed class kaztm
        {
            internal void tqaef()
            {
                this.emxzt.hfmkd(this.cakbx, this.ymzgj);
            }

            internal ghgib<goths<foclg, foclg>> qfckw(foclg node)
            {
                return new ghgib<goths<foclg, foclg>>(ozgww.ayyft<foclg, foclg>(node, this.cakbx));
            }

            internal foclg xquzf(foclg node)
            {
                return this.emxzt.ohysi(node, this.ymzgj);
            }

            internal bool adasi()
            {
                // The && operator short-circuits, so qwaza is read only when oxyqf accepts cakbx.
                return this.emxzt.oxyqf(this.cakbx) && this.cakbx.qwaza;
            }

            public zftbv emxzt;

            public foclg cakbx;

            public string ymzgj;
        }
        #endregion


        #region sealed class ibkmw

        private sealed class ibkmw
        {
            internal void awttq()
            {
                this.mjytp.jjyfd(this.hsakd);
            }

            internal ghgib<goths<foclg, NodeAttributes>> ciixf(goths<foclg, NodeAttributes> pair)
            {
                // Pairs qubnx, not hsakd, with the stored attributes; hsakd is what awttq and
                // uquch use.
                return new ghgib<goths<foclg, NodeAttributes>>(ozgww.ayyft<foclg, NodeAttributes>(this.qubnx, this.lroqe));
            }

            internal foclg uquch(foclg node)
            {
                return this.mjytp.jxgef(this.hsakd, this.lroqe);
            }

            public zftbv mjytp;

            public foclg hsakd;

            public foclg qubnx;

            public NodeAttributes lroqe;
        }
        #endregion


        #region sealed class ceitw

        private sealed class ceitw
        {
            internal void djhcg()
            {
                this.onfrb.mthkx(this.hviqa, this.hhvzt);
            }

            internal ghgib<goths<foclg, NodeTimeInfo>> vdauy(goths<foclg, NodeTimeInfo> pair)
            {
                // As in ibkmw, the pair uses ccexe while djhcg and lfitl use hviqa.
                return new ghgib<goths<foclg, NodeTimeInfo>>(ozgww.ayyft<foclg, NodeTimeInfo>(this.ccexe, this.hhvzt));
            }

            internal foclg lfitl(foclg node)
            {
                return this.onfrb.vbfak(this.hviqa, this.hhvzt);
            }

            public zftbv onfrb;

            public foclg hviqa;

            public NodeTimeInfo hhvzt;

            public foclg ccexe;
        }
        #endregion


        #region sealed class uqfyz

        private sealed class uqfyz
        {
            internal void ccwnt()
            {
                this.xlwpx.gxfmu(this.harcy, this.oibaw);
            }

            internal ghgib<goths<foclg, NodeContent>> dsglr(goths<foclg, NodeContent> pair)
            {
                // The pair uses ibkoi while ccwnt and kmicj use harcy.
                return new ghgib<goths<foclg, NodeContent>>(ozgww.ayyft<foclg, NodeContent>(this.ibkoi, this.oibaw));
            }

            internal foclg kmicj(foclg node)
            {
                return this.xlwpx.eysay(this.harcy, this.oibaw);
            }

            public zftbv xlwpx;

            public foclg harcy;

            public NodeContent oibaw;

            public foclg ibkoi;
        }
        #endregion


        #region sealed class htkew

        private sealed class htkew
        {
            internal daadd mrsxx()
            {
                // The result of dujrm is passed to cxzjq along with elslc as it is at the moment
                // of the call, so a change made by qpvwt.ampkl affects nodes created afterwards.
                // trhxy and gqdut follow the same pattern with jznvh and woonr.
                daadd result = this.ppwyp.dujrm(this.vzsqv, this.rfoaw, this.cktpf);
                this.ppwyp.cxzjq(result, this.ppwyp.elslc);
                return result;
            }

            public zftbv ppwyp;

            public string vzsqv;

            public sxwyv rfoaw;

            public xkjyn cktpf;
        }
        #endregion


        #region sealed class trhxy

        private sealed class trhxy
        {
            internal yzbez vqfpi()
            {
                yzbez result = this.jbtux.jznvh(this.ftzrh, this.sdtmc, this.oplfe);
                this.jbtux.cxzjq(result, this.jbtux.elslc);
                return result;
            }

            public zftbv jbtux;

            public string ftzrh;

            public sxwyv sdtmc;

            public xkjyn oplfe;
        }
        #endregion


        #region sealed class gqdut

        private sealed class gqdut
        {
            internal sxwyv dmksg()
            {
                sxwyv result = this.bxdrc.woonr(this.yjhpf, this.ugytp, this.xfxse);
                this.bxdrc.cxzjq(result, this.bxdrc.elslc);
                return result;
            }

            public zftbv bxdrc;

            public string yjhpf;

            public sxwyv ugytp;

            public xkjyn xfxse;
        }
        #endregion


        #region sealed class uxyny

        private sealed class uxyny<T0>
        {
            internal void yrhmq()
            {
                this.iwdhi.rkjph(this.iqsph, this.xoroh);
            }

            internal ghgib<qmnxf<foclg, string, object>> ffakf(goths<foclg, string> pair)
            {
                // The third item is always null here; xraov builds the same triple with a
                // caller-supplied value.
                return new ghgib<qmnxf<foclg, string, object>>(ozgww.baxql<foclg, string, object>(this.iqsph, this.xoroh, null));
            }

            internal ghgib<qmnxf<foclg, string, object>> xraov(object value)
            {
                return new ghgib<qmnxf<foclg, string, object>>(ozgww.baxql<foclg, string, object>(this.iqsph, this.xoroh, value));
            }

            internal object iqioi(object value)
            {
                // T0 serves only as the type argument for hdsej; the value argument is ignored.
                return this.iwdhi.hdsej<T0>(this.iqsph, this.xoroh);
            }

            public zftbv iwdhi;

            public foclg iqsph;

            public string xoroh;
        }
        #endregion


        #region sealed class twamk

        [Serializable]
        private sealed class twamk<T0>
        {
            /// <summary>
            /// kqqaw and sjwjh have the same body and both return the same member of the triple.
            /// </summary>
            internal object kqqaw(ghgib<qmnxf<foclg, string, object>> result)
            {
                return result.kggtr.zhkbf;
            }

            internal object sjwjh(ghgib<qmnxf<foclg, string, object>> result)
            {
                return result.kggtr.zhkbf;
            }

            /// <summary>
            /// These static fields have the same delegate type as kqqaw and sjwjh, so they can hold
            /// delegates to them. dfkxh is a single shared instance for each closed T0.
            /// </summary>
            public static Func<ghgib<qmnxf<foclg, string, object>>, object> hxjjv;

            public static Func<ghgib<qmnxf<foclg, string, object>>, object> bnzei;

            public static readonly zftbv.twamk<T0> dfkxh = new zftbv.twamk<T0>();
        }
        #endregion


        #region sealed class qtfkn

        private sealed class qtfkn<T0>
        {
            internal void pnkdi()
            {
                this.wrmsh.jsynx(this.ezsby, this.dsenq, this.iqrtx);
            }

            internal ghgib<qmnxf<foclg, string, object>> iamgk(qmnxf<foclg, string, object> triple)
            {
                // Uses the current ataze, which is null until it is assigned, for example by
                // rzhrq.
                return new ghgib<qmnxf<foclg, string, object>>(ozgww.baxql<foclg, string, object>(this.ezsby, this.dsenq, this.ataze));
            }

            /// <summary>
            /// Saves the member taken from the result into ataze, so iamgk, dfuhz and zfhsg see
            /// this value when they are called later.
            /// </summary>
            internal object rzhrq(ghgib<qmnxf<foclg, string, object>> result)
            {
                this.ataze = result.kggtr.zhkbf;
                return this.ataze;
            }

            internal ghgib<goths<foclg, string>> yatzf(object value)
            {
                return new ghgib<goths<foclg, string>>(ozgww.ayyft<foclg, string>(this.ezsby, this.dsenq));
            }

            internal object dfuhz(ghgib<goths<foclg, string>> pair)
            {
                return this.ataze;
            }

            internal object zfhsg(object value)
            {
                // Passes the ataze value as it stands at the moment of the call, which may have
                // been replaced by rzhrq.
                return this.wrmsh.bqhin(this.ezsby, this.dsenq, this.ataze);
            }

            public zftbv wrmsh;

            public foclg ezsby;

            public string dsenq;

            public T0 iqrtx;

            public object ataze;
        }
        #endregion


        #region sealed class xaenj

        private sealed class xaenj<T0> where T0 : class, foclg
        {
            /// <summary>
            /// index must lie within dsuzn, or the array access throws IndexOutOfRangeException.
            /// For example, with dsuzn holding two kinds, index 1 selects the second kind and
            /// passes its ToString name to hjicg.
            /// </summary>
            internal T0 jtcei(foclg node, int index)
            {
                knssf kind = this.dsuzn[index];
                // The as cast gives null when node is not a T0, and hjicg receives that null
                // together with the kind name.
                T0 typedNode = node as T0;
                zftbv.hjicg(kind.ToString(), typedNode);
                return typedNode;
            }

            public knssf[] dsuzn;
        }
        #endregion


        #region sealed class qpvwt

        private sealed class qpvwt
        {
            internal void ampkl()
            {
                // elslc is replaced whether or not ixkbs is set; ucozi runs only when ixkbs is
                // true.
                this.zisab.elslc = this.lahrq;
                if (this.zisab.ixkbs)
                {
                    this.zisab.ucozi(this.zisab.bequo(), this.lahrq);
                }
            }

            public zftbv zisab;

            public szxyx lahrq;
        }
        #endregion


        #region sealed class rumoq

        private sealed class rumoq
        {
            internal void jonvg()
            {
                // nacnn runs before idjgd is replaced. The instance then passes itself to etzds
                // with false.
                this.dqnnx.nacnn();
                this.dqnnx.idjgd = this.lwnsv;
                this.dqnnx.etzds(this.dqnnx, false);
            }

            public zftbv dqnnx;

            public uxvgr lwnsv;
        }
        #endregion


        #region sealed class maoab

        private sealed class maoab
        {
            internal void kxfzp()
            {
                // The combined value returned by mrjyy replaces idjgd; the old value is not kept.
                this.vbhix.idjgd = this.vbhix.idjgd.mrjyy(this.sbzxt);
            }

            public zftbv vbhix;

            public uxvgr sbzxt;
        }
        #endregion


        #region sealed class wsszf

        private sealed class wsszf
        {
            internal void imlnz()
            {
                uxvgr current = this.peztk.idjgd;
                // jzbma is applied through zjjyj to the idjgd read just above, and the result is
                // written back.
                this.peztk.idjgd = current.zjjyj(this.jzbma);
            }

            public zftbv peztk;

            public Func<uxvgr, uxvgr> jzbma;
        }
        #endregion


        #region sealed class lsytg

        private sealed class lsytg
        {
            internal foclg cuzfr()
            {
                // Looks up the factory delegate registered in uorjw for hgfxn. It is called with a
                // name, sxwyv and xkjyn, the same argument shape used by dujrm, jznvh and woonr.
                return this.nvhbu.uorjw[this.hgfxn](this.brquo, this.ylztf, this.fylog);
            }

            public zftbv nvhbu;

            public NodeType hgfxn;

            public string brquo;

            public sxwyv ylztf;

            public xkjyn fylog;
        }
        #endregion


        #region sealed class zlxka

        private sealed class zlxka
        {
            internal void wzuhu(foclg node)
            {
                foclg target = node;
                // When afrea accepts the node, ylbnu is called on it in place. Otherwise the node
                // is rejected with crgst if xetfa holds, or replaced by the node that zoynt
                // returns.
                if (this.xbufg.afrea(node))
                {
                    target.ylbnu(this.nfjtr);
                }
                else
                {
                    if (this.xbufg.xetfa(node))
                    {
                        throw new FileSystemException(zftbv.crgst);
                    }
                    target = this.xbufg.zoynt(target, this.nfjtr);
                }
                // This final check applies to whichever node the branch produced, so a node
                // returned by zoynt is also checked with eseop and dujky is called on it when
                // needed.
                if (!target.eseop())
                {
                    target.dujky();
                }
            }

            public zftbv xbufg;

            public sxwyv nfjtr;
        }
        #endregion


        #region sealed class glpkc

        private sealed class glpkc
        {
            internal bool izbfi(zftbv.gyvkq entry)
            {
                // Tries File, then Directory, then Other, and stops at the first wgizp match. The
                // result is false only when none of the three node types matches.
                return this.sjhxc.wgizp(this.rufzm, entry.ulzly, NodeType.File) || this.sjhxc.wgizp(this.rufzm, entry.ulzly, NodeType.Directory) || this.sjhxc.wgizp(this.rufzm, entry.ulzly, NodeType.Other);
            }

            public zftbv sjhxc;

            public string rufzm;
        }
        #endregion
    }
}
