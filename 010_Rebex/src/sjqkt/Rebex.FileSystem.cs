/*
 * Holds helper classes nested in swytz. Each one carries the node, path, name or value that one
 * operation works on, plus a reference back to the owning swytz. Most follow one pattern: one
 * method builds a ValueEventArgs tuple from the stored fields, usually ignoring its own argument,
 * and another performs the operation by calling back into swytz and returns the result. A few
 * instead run a fixed sequence of swytz calls or replace fmqoe through a transform. Every method
 * reads the fields as they are when it is called, so the fields must be filled in first.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

#nullable disable
namespace sjqkt;

internal abstract partial class swytz : wwtzl, ftkuq, gbwxv, ylroc, IDisposable, yopcn, sbewc, efvtg, IEquatable<swytz>
{
      private sealed partial class izhhm
    {
        /// <summary>
        /// Ignores its argument and reports the stored node, parameters and current vwqpn content
        /// as one triple.
        /// </summary>
        internal ValueEventArgs<Tuple<atzyw, NodeContentParameters, NodeContent>> ylqtk(
          Tuple<atzyw, NodeContentParameters> unused)
        {
            return new ValueEventArgs<Tuple<atzyw, NodeContentParameters, NodeContent>>(Tuple.Create<atzyw, NodeContentParameters, NodeContent>(this.zpcxr, this.lufdg, this.vwqpn));
        }

        /// <summary>
        /// Builds the same triple as ylqtk, except that the content passed in replaces the stored
        /// vwqpn.
        /// </summary>
        internal ValueEventArgs<Tuple<atzyw, NodeContentParameters, NodeContent>> lflhq(NodeContent content)
        {
            return new ValueEventArgs<Tuple<atzyw, NodeContentParameters, NodeContent>>(Tuple.Create<atzyw, NodeContentParameters, NodeContent>(this.zpcxr, this.lufdg, content));
        }

        /// <summary>
        /// Gets the content from bqzuz.gpwix for the stored node and parameters; the argument is
        /// not used.
        /// </summary>
        internal NodeContent ngyej(NodeContent unused)
        {
            return this.bqzuz.gpwix(this.zpcxr, this.lufdg);
        }
    }

      /// <summary>
      /// Pairs a jmdqe value, which jvwmd reports, with the owning swytz, which qmccl asks for a
      /// fresh value.
      /// </summary>
      private sealed class sabvv
    {
        public jmdqe lzwlj;

        public swytz nduxr;

        internal ValueEventArgs<jmdqe> jvwmd(object unused)
        {
            return new ValueEventArgs<jmdqe>(this.lzwlj);
        }

        /// <summary>
        /// Ignores its argument and returns whatever the owner's jzswm produces.
        /// </summary>
        internal jmdqe qmccl(jmdqe unused)
        {
            return this.nduxr.jzswm();
        }
    }
      /// <summary>
      /// Carries one two-node operation: ynjlb is the source, prukj the given target, yoiws the
      /// resolved target and npcpn the result filled in by rethp.
      /// </summary>
      private sealed class aczer
    {
        public atzyw ynjlb;

        public atzyw prukj;

        public swytz lfokx;

        public atzyw yoiws;

        public atzyw ummfa;

        public atzyw npcpn;

        /// <summary>
        /// Runs in a fixed order. inkte and miqqp work on the nodes before anything else, and yoiws
        /// must be resolved before childPath is built from it. The two enemg calls use the target's
        /// own path and then the child path under the resolved target. buhrc runs last, on the
        /// resolved target.
        /// </summary>
        internal void anpji()
        {
            swytz.inkte(this.ynjlb, this.prukj);
            this.lfokx.miqqp(this.ynjlb);
            this.yoiws = this.prukj;
            // When prukj.ijzeq is set, the effective target is the node returned by wzxid on prukj
            // cast to tgzxp. Otherwise the effective target is prukj itself.
            if (this.prukj.ijzeq)
                this.yoiws = (this.prukj as tgzxp).wzxid();
            // The path the source's fbgxc takes under the resolved target, built by yakha on that
            // target's xximb.
            kpyfk childPath = this.yoiws.xximb.yakha(this.ynjlb.fbgxc);
            this.lfokx.enemg(this.ynjlb.xximb, this.prukj.xximb);
            this.lfokx.enemg(this.ynjlb.xximb, childPath);
            this.lfokx.ssceu(this.ynjlb.xximb, this.prukj.xximb);
            this.lfokx.buhrc(this.yoiws);
        }

        /// <summary>
        /// Reports the source paired with ummfa. The argument tuple is ignored.
        /// </summary>
        internal ValueEventArgs<Tuple<atzyw, atzyw>> ztdfd(Tuple<atzyw, atzyw> unused)
        {
            return new ValueEventArgs<Tuple<atzyw, atzyw>>(Tuple.Create<atzyw, atzyw>(this.ynjlb, this.ummfa));
        }

        /// <summary>
        /// Puts the given node first and the source second.
        /// </summary>
        internal ValueEventArgs<Tuple<atzyw, atzyw>> boaqb(atzyw node)
        {
            return new ValueEventArgs<Tuple<atzyw, atzyw>>(Tuple.Create<atzyw, atzyw>(node, this.ynjlb));
        }

        /// <summary>
        /// rethp writes npcpn through the ref argument, so the result also stays in the field after
        /// this returns.
        /// </summary>
        internal atzyw rrajr(atzyw unused)
        {
            this.lfokx.rethp(this.ynjlb, this.yoiws, ref this.npcpn);
            return this.npcpn;
        }
    }
      /// <summary>
      /// Carries a two-node operation whose path ztpfv and intermediate node nyvun are computed by
      /// nknej.
      /// </summary>
      private sealed class xjusb
    {
        public kpyfk ztpfv;

        public atzyw vsqtz;

        public atzyw mysoi;

        public atzyw nyvun;

        public swytz gtkmk;

        /// <summary>
        /// Must run before ojksp and vptpc, because both of them read ztpfv or nyvun, which are
        /// only set here.
        /// </summary>
        internal void nknej()
        {
            this.ztpfv = this.vsqtz.xximb.yakha(this.mysoi.fbgxc);
            this.nyvun = this.gtkmk.ynhxq(this.mysoi, this.vsqtz, this.ztpfv);
        }

        /// <summary>
        /// Reports the computed path together with mysoi and vsqtz, in that order.
        /// </summary>
        internal ValueEventArgs<Tuple<kpyfk, atzyw, atzyw>> ojksp(Tuple<atzyw, atzyw> unused)
        {
            return new ValueEventArgs<Tuple<kpyfk, atzyw, atzyw>>(Tuple.Create<kpyfk, atzyw, atzyw>(this.ztpfv, this.mysoi, this.vsqtz));
        }

        internal ValueEventArgs<Tuple<atzyw, atzyw>> pcuzm(atzyw node)
        {
            return new ValueEventArgs<Tuple<atzyw, atzyw>>(Tuple.Create<atzyw, atzyw>(node, this.mysoi));
        }

        /// <summary>
        /// Picks brpal when the owner's pncik accepts nyvun and hxvvo otherwise; both receive mysoi
        /// and nyvun.
        /// </summary>
        internal atzyw vptpc(atzyw unused)
        {
            return !this.gtkmk.pncik(this.nyvun) ? this.gtkmk.hxvvo(this.mysoi, this.nyvun) : this.gtkmk.brpal(this.mysoi, this.nyvun);
        }
    }
      /// <summary>
      /// Binds one node to the owner so that the owner can run aonya on it, report it and get its
      /// path from hvszy.
      /// </summary>
      private sealed class jwtyf
    {
        public swytz zyusz;

        public atzyw seomz;

        internal void fotje()
        {
            this.zyusz.aonya(this.seomz);
        }

        internal ValueEventArgs<Tuple<atzyw, kpyfk>> ejafu(atzyw unused)
        {
            // Pairs the stored node with the static kpyfk.wwqtd, since no path has been computed
            // yet at this point.
            return new ValueEventArgs<Tuple<atzyw, kpyfk>>(Tuple.Create<atzyw, kpyfk>(this.seomz, kpyfk.wwqtd));
        }

        internal ValueEventArgs<Tuple<atzyw, kpyfk>> pmlky(kpyfk path)
        {
            return new ValueEventArgs<Tuple<atzyw, kpyfk>>(Tuple.Create<atzyw, kpyfk>(this.seomz, path));
        }

        /// <summary>
        /// Ignores its argument and returns the path that hvszy gives for the stored node.
        /// </summary>
        internal kpyfk ctsct(kpyfk unused)
        {
            return this.zyusz.hvszy(this.seomz);
        }
    }
      /// <summary>
      /// Carries a node and a name string for zlmyw and qjlfx.
      /// </summary>
      private sealed class kqxla
    {
        public swytz xasos;

        public atzyw ystwe;

        public string fhepj;

        internal void jhmeg()
        {
            this.xasos.zlmyw(this.ystwe, this.fhepj);
        }

        internal ValueEventArgs<Tuple<atzyw, atzyw>> gcedh(atzyw node)
        {
            return new ValueEventArgs<Tuple<atzyw, atzyw>>(Tuple.Create<atzyw, atzyw>(node, this.ystwe));
        }

        /// <summary>
        /// Uses the node passed in, not ystwe, together with the stored name.
        /// </summary>
        internal atzyw bszqx(atzyw node)
        {
            return this.xasos.qjlfx(node, this.fhepj);
        }

        /// <summary>
        /// Is true only when pncik accepts ystwe and ystwe.ijzeq is set. Because of the short
        /// circuit, ijzeq is not read when pncik fails.
        /// </summary>
        internal bool vidms()
        {
            return this.xasos.pncik(this.ystwe) && this.ystwe.ijzeq;
        }
    }
      /// <summary>
      /// Carries an attribute change: liqbq and sjqqw work on abnar, while the event reports igybl.
      /// </summary>
      private sealed class vgcuk
    {
        public swytz nlaxt;

        public atzyw abnar;

        public atzyw igybl;

        public NodeAttributes nvppm;

        internal void mabju()
        {
            this.nlaxt.liqbq(this.abnar);
        }

        internal ValueEventArgs<Tuple<atzyw, NodeAttributes>> uutwf(
          Tuple<atzyw, NodeAttributes> unused)
        {
            // Reports igybl, not abnar, with the new attributes.
            return new ValueEventArgs<Tuple<atzyw, NodeAttributes>>(Tuple.Create<atzyw, NodeAttributes>(this.igybl, this.nvppm));
        }

        internal atzyw kudgs(atzyw unused)
        {
            return this.nlaxt.sjqqw(this.abnar, this.nvppm);
        }
    }
      /// <summary>
      /// Carries a time change: kanvx and oqata work on xtqdf, while the event reports klftc.
      /// </summary>
      private sealed class wyymz
    {
        public swytz wqdir;

        public atzyw xtqdf;

        public NodeTimeInfo lhhuo;

        public atzyw klftc;

        internal void tgpkc()
        {
            this.wqdir.kanvx(this.xtqdf, this.lhhuo);
        }

        internal ValueEventArgs<Tuple<atzyw, NodeTimeInfo>> poflw(
          Tuple<atzyw, NodeTimeInfo> unused)
        {
            return new ValueEventArgs<Tuple<atzyw, NodeTimeInfo>>(Tuple.Create<atzyw, NodeTimeInfo>(this.klftc, this.lhhuo));
        }

        internal atzyw hdxvc(atzyw unused)
        {
            return this.wqdir.oqata(this.xtqdf, this.lhhuo);
        }
    }
      /// <summary>
      /// Carries a content change: uydpf and dwdwz work on pjsbv, while the event reports hdhoh.
      /// </summary>
      private sealed class zfyut
    {
        public swytz rcyiy;

        public atzyw pjsbv;

        public NodeContent gxfwf;

        public atzyw hdhoh;

        internal void exxhs()
        {
            this.rcyiy.uydpf(this.pjsbv, this.gxfwf);
        }

        internal ValueEventArgs<Tuple<atzyw, NodeContent>> prktd(
          Tuple<atzyw, NodeContent> unused)
        {
            return new ValueEventArgs<Tuple<atzyw, NodeContent>>(Tuple.Create<atzyw, NodeContent>(this.hdhoh, this.gxfwf));
        }

        internal atzyw jmczj(atzyw unused)
        {
            return this.rcyiy.dwdwz(this.pjsbv, this.gxfwf);
        }
    }
      private sealed class fnxei
    {
        public swytz pzfsq;

        public string pbbhq;

        public jmdqe ixrwy;

        public akaso mcgai;

        /// <summary>
        /// Creates the node through yomqt and then passes it to qtabz with the owner's current
        /// mvomj before returning it.
        /// </summary>
        internal tgzxp ndzxr()
        {
            tgzxp node = this.pzfsq.yomqt(this.pbbhq, this.ixrwy, this.mcgai);
            this.pzfsq.qtabz((atzyw)node, this.pzfsq.mvomj);
            return node;
        }
    }
      private sealed class swfje
    {
        public swytz xqzqg;

        public string btbzy;

        public jmdqe pyzsp;

        public akaso yjvhe;

        /// <summary>
        /// Follows the same create-then-qtabz order as the yomqt case, but uses ssiam and returns a
        /// cvtbz.
        /// </summary>
        internal cvtbz gfsdm()
        {
            cvtbz node = this.xqzqg.ssiam(this.btbzy, this.pyzsp, this.yjvhe);
            this.xqzqg.qtabz((atzyw)node, this.xqzqg.mvomj);
            return node;
        }
    }
      private sealed class diqdk
    {
        public swytz fmrmr;

        public string zxzxm;

        public jmdqe pwexv;

        public akaso yzgqu;

        /// <summary>
        /// Follows the same create-then-qtabz order, but uses cahfl and returns a jmdqe.
        /// </summary>
        internal jmdqe cncsy()
        {
            jmdqe node = this.fmrmr.cahfl(this.zxzxm, this.pwexv, this.yzgqu);
            this.fmrmr.qtabz((atzyw)node, this.fmrmr.mvomj);
            return node;
        }
    }
      /// <summary>
      /// T0 is used only to call cktdr&lt;T0&gt;, whose result is returned as object.
      /// </summary>
      private sealed class rcgbp<T0>
    {
        public swytz nsnfn;

        public atzyw gedgq;

        public string gldfp;

        internal void ajcrm()
        {
            this.nsnfn.sdbcu(this.gedgq, this.gldfp);
        }

        internal ValueEventArgs<Tuple<atzyw, string, object>> ylzsx(
          Tuple<atzyw, string> unused)
        {
            // Before any value is read, the reported tuple carries null in the value slot.
            return new ValueEventArgs<Tuple<atzyw, string, object>>(Tuple.Create<atzyw, string, object>(this.gedgq, this.gldfp, (object)null));
        }

        internal ValueEventArgs<Tuple<atzyw, string, object>> kzgmb(
          object value)
        {
            return new ValueEventArgs<Tuple<atzyw, string, object>>(Tuple.Create<atzyw, string, object>(this.gedgq, this.gldfp, value));
        }

        internal object nlmrj(object unused)
        {
            return (object)this.nsnfn.cktdr<T0>(this.gedgq, this.gldfp);
        }
    }
      /// <summary>
      /// lwqpn holds the value as it moves through the event handlers: rtbkm reports it, adwxg
      /// takes the possibly changed value back, and kzodg writes it with vvyox.
      /// </summary>
      private sealed class uuusy<T0>
    {
        public swytz mlxns;

        public atzyw msgle;

        public string orteb;

        public T0 qivkf;

        public object lwqpn;

        internal void kqdow()
        {
            // Passes qivkf, not lwqpn, to zaose, so any change a handler makes to lwqpn does not
            // reach this call.
            this.mlxns.zaose(this.msgle, this.orteb, (object)this.qivkf);
        }

        internal ValueEventArgs<Tuple<atzyw, string, object>> rtbkm(
          Tuple<atzyw, string, object> unused)
        {
            return new ValueEventArgs<Tuple<atzyw, string, object>>(Tuple.Create<atzyw, string, object>(this.msgle, this.orteb, this.lwqpn));
        }

        /// <summary>
        /// Keeps Item3 of the returned arguments, so a handler that replaced the value changes what
        /// nulvc and kzodg later use.
        /// </summary>
        internal object adwxg(ValueEventArgs<Tuple<atzyw, string, object>> entry)
        {
            this.lwqpn = entry.Value.Item3;
            return this.lwqpn;
        }

        internal ValueEventArgs<Tuple<atzyw, string>> pzoyp(object unused)
        {
            return new ValueEventArgs<Tuple<atzyw, string>>(Tuple.Create<atzyw, string>(this.msgle, this.orteb));
        }

        internal object nulvc(ValueEventArgs<Tuple<atzyw, string>> unused)
        {
            return this.lwqpn;
        }

        internal object kzodg(object unused)
        {
            return this.mlxns.vvyox(this.msgle, this.orteb, this.lwqpn);
        }
    }
      private sealed class fewbg<T0> where T0 : class, atzyw
    {
        public kpyfk[] gxbtc;

        /// <summary>
        /// Takes the path at the same index as the node, so index must lie within gxbtc. If the
        /// node is not a T0, a null cp is passed to xvbri and returned.
        /// </summary>
        internal T0 baszo(atzyw node, int index)
        {
            kpyfk path = this.gxbtc[index];
            T0 cp = node as T0;
            swytz.xvbri(path.ToString(), (atzyw)cp);
            return cp;
        }
    }
      private sealed class uxxvz
    {
        public swytz kkicp;

        public wwtzl wwuia;

        /// <summary>
        /// mvomj is assigned before the roxyz check, so it changes even when rxiab is skipped.
        /// </summary>
        internal void jzbht()
        {
            this.kkicp.mvomj = this.wwuia;
            if (!this.kkicp.roxyz)
                return;
            this.kkicp.rxiab(this.kkicp.axkal(), this.wwuia);
        }
    }
      private sealed class mfhhv
    {
        public swytz jsnad;

        public ssrwe jieaf;

        /// <summary>
        /// ftbip runs before fmqoe is replaced, and xnccd then runs on the owner itself with false.
        /// </summary>
        internal void jdjhx()
        {
            this.jsnad.ftbip();
            this.jsnad.fmqoe = this.jieaf;
            this.jsnad.xnccd((atzyw)this.jsnad, false);
        }
    }
      private sealed class kmran
    {
        public swytz kggth;

        public ssrwe othqt;

        /// <summary>
        /// Replaces fmqoe with the value returned by sirpx for othqt.
        /// </summary>
        internal void godxx()
        {
            this.kggth.fmqoe = this.kggth.fmqoe.sirpx(this.othqt);
        }
    }
      private sealed class msyuv
    {
        public swytz tnuzs;

        public Func<ssrwe, ssrwe> vmksd;

        /// <summary>
        /// Reads fmqoe once and stores back the result of aivbs applied with vmksd.
        /// </summary>
        internal void whlan()
        {
            ssrwe current = this.tnuzs.fmqoe;
            this.tnuzs.fmqoe = current.aivbs(this.vmksd);
        }
    }
      private sealed class iweqc
    {
        public swytz ydavy;

        public NodeType ynhyz;

        public string lohpt;

        public jmdqe xtnwa;

        public akaso ombwo;

        /// <summary>
        /// Looks up the factory for ynhyz in jsfyf and calls it with the name, jmdqe and akaso
        /// values.
        /// </summary>
        internal atzyw dfmsj()
        {
            return this.ydavy.jsfyf[this.ynhyz](this.lohpt, this.xtnwa, this.ombwo);
        }
    }
      private sealed class aliid
    {
        public swytz eedye;

        public jmdqe erlde;

        /// <summary>
        /// If meyoo accepts the entry, it is changed in place through encht. If tsbmt accepts it
        /// instead, a FileSystemException with pdmns is thrown. Otherwise chhda returns a
        /// replacement node. fcqbk then runs on the resulting node unless bwqiw returns true.
        /// </summary>
        internal void yryul(atzyw entry)
        {
            atzyw node = entry;
            if (this.eedye.meyoo(entry))
                node.encht(this.erlde);
            else if (this.eedye.tsbmt(entry))
                throw new FileSystemException(swytz.pdmns);
            else
                node = this.eedye.chhda(node, this.erlde);
            if (node.bwqiw())
                return;
            node.fcqbk();
        }
    }
      private sealed class ksasr
    {
        public swytz cnupi;

        public string hkojp;

        /// <summary>
        /// Is true when rjlue matches the entry for NodeType 2, then 4, then 8; it stops at the
        /// first match.
        /// </summary>
        internal bool idyxr(swytz.oguzs entry)
        {
            if (!this.cnupi.rjlue(this.hkojp, entry.jjtgq, (NodeType)2) && !this.cnupi.rjlue(this.hkojp, entry.jjtgq, (NodeType)4))
                return this.cnupi.rjlue(this.hkojp, entry.jjtgq, (NodeType)8);
            return true;
        }
    }
}
