/*
 * Defines part of an abstract provider type that maps path values (ghgjg) to node objects (ntvjs)
 * and runs operations on those nodes. Most public operations store their arguments in a closure
 * object and pass it to wqgkg.kkdjy or wqgkg.fwwbv, together with event-raising methods defined
 * further down as callbacks; the kkdjy result is finished by crdwl(this). Path-to-node lookup
 * (ukzve) walks segments down from the root node given by burqk, and node-to-path lookup (kczvr)
 * climbs sxsph parents back up to it. kczvr, zmymy and izhet pass any node that xwxew rejects on
 * to the provider returned by zisbc. The long run of protected virtual methods at the end each
 * raise one event field, and two of them also call msjil.
 */
using System;
using System.Collections.Generic;
using Rebex;
using Rebex.IO.FileSystem;

namespace swhhl
{
    internal abstract partial class twsmp : lynia, jqsat, fbpdf, ybjns, System.IDisposable, srpsr, phfgd, qcjop, System.IEquatable<twsmp>
    {
        /// <summary>
        /// The node and content are captured in a kpqjl closure and passed to wqgkg.kkdjy. The node
        /// is the starting value and the node/content pair is wrapped in zfupr. Shared converter
        /// delegates come from gvotv.smqbn, and yhtuv, gsezd and txupz, which raise sceym, vezld
        /// and mjckr, are the callbacks. Each ?? assignment creates a converter delegate only on
        /// first use and keeps it in a static gvotv field.
        /// </summary>
        public virtual ntvjs gzpri(ntvjs p0, Rebex.IO.FileSystem.NodeContent p1)
        {
            var closure = new kpqjl();
            closure.urxfi = this;
            closure.xiytw = p0;
            closure.eyzxx = p1;
            closure.jehod = closure.xiytw;
            return wqgkg.kkdjy<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeContent>, nmnsq<ntvjs, Rebex.IO.FileSystem.NodeContent>, ntvjs, ntvjs>(closure.jehod, new gjscr(closure.cbgww), new zfupr<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeContent>>(mftmj.zyxzx<ntvjs, Rebex.IO.FileSystem.NodeContent>(closure.jehod, closure.eyzxx)), new kgbsq<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeContent>, nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeContent>>>(closure.stldz), gvotv.ecqeu ?? (gvotv.ecqeu = new kgbsq<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeContent>>, ntvjs>(gvotv.smqbn.xhcls)), gvotv.fvyyt ?? (gvotv.fvyyt = new kgbsq<ntvjs, nnlvb<ntvjs>>(gvotv.smqbn.tmnhd)), gvotv.bzddf ?? (gvotv.bzddf = new kgbsq<nnlvb<ntvjs>, ntvjs>(gvotv.smqbn.hxdlj)), new System.Action<zfupr<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeContent>>>(yhtuv), new System.Action<nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeContent>>>(gsezd), new System.Action<nnlvb<ntvjs>>(txupz), new kgbsq<ntvjs, ntvjs>(closure.cmohj), null).crdwl(this);
        }

        /// <summary>
        /// Resolves the path through qhhpl, which runs aznbu inside an ojsfk.wcrvl scope, and then
        /// runs the same content operation as gzpri on the resulting node.
        /// </summary>
        public virtual ntvjs bzfci(ghgjg p0, Rebex.IO.FileSystem.NodeContent p1)
        {
            var node = qhhpl(p0);
            return gzpri(node, p1);
        }

        /// <summary>
        /// ybxdp, ugvnb and nsfjt share one shape: the name, parent and avecn parameters are stored
        /// in a closure, and wqgkg.fwwbv receives this provider and the closure's method, which
        /// produces the typed result.
        /// </summary>
        public virtual shzee ybxdp(string p0, nvojl p1, avecn p2)
        {
            var closure = new gjumc();
            closure.lnvtw = this;
            closure.ojfld = p0;
            closure.bdjfi = p1;
            closure.juswe = p2;
            return wqgkg.fwwbv<shzee>(this, new mrdfz<shzee>(closure.xcapg));
        }

        public virtual peupm ugvnb(string p0, nvojl p1, avecn p2)
        {
            var closure = new sxfdk();
            closure.txygd = this;
            closure.kaayy = p0;
            closure.edfdr = p1;
            closure.pakjg = p2;
            return wqgkg.fwwbv<peupm>(this, new mrdfz<peupm>(closure.duygs));
        }

        public virtual nvojl nsfjt(string p0, nvojl p1, avecn p2)
        {
            var closure = new khxhz();
            closure.heunm = this;
            closure.yuxnc = p0;
            closure.kqyza = p1;
            closure.lugfu = p2;
            return wqgkg.fwwbv<nvojl>(this, new mrdfz<nvojl>(closure.cogal));
        }

        /// <summary>
        /// p0 is cast with as, so an object that is not an ntvjs reaches the closure as null
        /// instead of throwing. default(T) is boxed as the starting value, and the object returned
        /// by crdwl is cast back to T.
        /// </summary>
        public virtual T ztrxx<T>(object p0, string p1)
        {
            var closure = new huauc<T>();
            closure.hksvs = this;
            closure.arziv = p1;
            closure.mgygt = p0 as ntvjs;
            return (T)wqgkg.kkdjy<nmnsq<ntvjs, string>, sghhr<ntvjs, string, object>, sghhr<ntvjs, string, object>, object>((object)default(T), new gjscr(closure.drsrb), new zfupr<nmnsq<ntvjs, string>>(mftmj.zyxzx<ntvjs, string>(closure.mgygt, closure.arziv)), new kgbsq<nmnsq<ntvjs, string>, nnlvb<sghhr<ntvjs, string, object>>>(closure.kbvpp), cfeio<T>.kpovt ?? (cfeio<T>.kpovt = new kgbsq<nnlvb<sghhr<ntvjs, string, object>>, object>(cfeio<T>.itrrp.axcwv)), new kgbsq<object, nnlvb<sghhr<ntvjs, string, object>>>(closure.nuhmn), cfeio<T>.emybl ?? (cfeio<T>.emybl = new kgbsq<nnlvb<sghhr<ntvjs, string, object>>, object>(cfeio<T>.itrrp.yglur)), new System.Action<zfupr<nmnsq<ntvjs, string>>>(djnwl), new System.Action<nnlvb<sghhr<ntvjs, string, object>>>(rbusf), new System.Action<nnlvb<sghhr<ntvjs, string, object>>>(sgrvw), new kgbsq<object, object>(closure.nelju), null).crdwl(this);
        }

        /// <summary>
        /// Counterpart of ztrxx that also carries a value. p2 is kept in the closure both typed
        /// (tnybm) and as object (qrokd), the node, key and value go through mftmj.cdiha as one
        /// triple, and bmkmu, szoos and dytck are the callbacks.
        /// </summary>
        public virtual void ececd<T>(object p0, string p1, T p2)
        {
            var closure = new wkeqk<T>();
            closure.qmpaa = this;
            closure.iqhen = p1;
            closure.tnybm = p2;
            closure.eamjx = p0 as ntvjs;
            closure.qrokd = closure.tnybm;
            wqgkg.kkdjy<sghhr<ntvjs, string, object>, sghhr<ntvjs, string, object>, nmnsq<ntvjs, string>, object>(closure.qrokd, new gjscr(closure.ggxew), new zfupr<sghhr<ntvjs, string, object>>(mftmj.cdiha<ntvjs, string, object>(closure.eamjx, closure.iqhen, closure.qrokd)), new kgbsq<sghhr<ntvjs, string, object>, nnlvb<sghhr<ntvjs, string, object>>>(closure.hdbwm), new kgbsq<nnlvb<sghhr<ntvjs, string, object>>, object>(closure.rlnld), new kgbsq<object, nnlvb<nmnsq<ntvjs, string>>>(closure.gndag), new kgbsq<nnlvb<nmnsq<ntvjs, string>>, object>(closure.axzgf), new System.Action<zfupr<sghhr<ntvjs, string, object>>>(bmkmu), new System.Action<nnlvb<sghhr<ntvjs, string, object>>>(szoos), new System.Action<nnlvb<nmnsq<ntvjs, string>>>(dytck), new kgbsq<object, object>(closure.ksxao), null).crdwl(this);
        }

        /// <summary>
        /// fnumq is set only after xohly(true) and SuppressFinalize complete, so repeated calls
        /// return at once. If xohly throws, the flag stays false and a later call runs xohly again.
        /// </summary>
        public void Dispose()
        {
            if (fnumq)
                return;

            xohly(true);
            global::System.GC.SuppressFinalize(this);
            fnumq = true;
        }

        /// <summary>
        /// The paths go through yzjwh.rldjs before being stored in the closure. ndtlx then turns
        /// them into nodes, wztky maps each node and its position to TNode through closure.kfphj,
        /// and rldjs is applied again to the mapped sequence.
        /// </summary>
        public virtual System.Collections.Generic.IEnumerable<TNode> lobyu<TNode>(System.Collections.Generic.IEnumerable<ghgjg> p0)
            where TNode : class, ntvjs
        {
            var closure = new rjcir<TNode>();
            closure.bqlyr = yzjwh.rldjs<ghgjg>(p0);
            return yzjwh.rldjs<TNode>(yzjwh.wztky<ntvjs, TNode>(ndtlx(closure.bqlyr), new jfpio<ntvjs, int, TNode>(closure.kfphj)));
        }

        /// <summary>
        /// The as cast yields null when aznbu finds no node or a node of another type, and that
        /// null is still passed to yvvli along with the path text. p0 must not be null, because
        /// ToString is called on it.
        /// </summary>
        public virtual TNode hlamd<TNode>(ghgjg p0)
            where TNode : class, ntvjs
        {
            var toReturn = aznbu(p0) as TNode;
            yvvli(p0.ToString(), toReturn);
            return toReturn;
        }

        /// <summary>
        /// A null argument is ignored; otherwise the work runs through ionzb with the closure's
        /// hikzw method. sknlg and twgyl below follow the same pattern with their own closures.
        /// </summary>
        void phfgd.vsffa(lynia p0)
        {
            var closure = new savdg();
            closure.awfuo = this;
            closure.maqxc = p0;
            if (closure.maqxc == null)
                return;

            ionzb(new gjscr(closure.hikzw));
        }

        void qcjop.vpfwk()
        {
            hcsxs = true;
        }

        void qcjop.sknlg(cmpgd p0)
        {
            var closure = new qvwdd();
            closure.iufvb = this;
            closure.eanxu = p0;
            if (closure.eanxu == null)
                return;

            ionzb(new gjscr(closure.ykbxn));
        }

        void qcjop.twgyl(cmpgd p0)
        {
            var closure = new sbcax();
            closure.lwryv = this;
            closure.pprua = p0;
            if (closure.pprua == null)
                return;

            ionzb(new gjscr(closure.ttujd));
        }

        cmpgd qcjop.fmccs()
        {
            return bxdap;
        }

        /// <summary>
        /// Unlike sknlg and twgyl, which silently ignore null, a missing transform function here is
        /// rejected with ArgumentNullException.
        /// </summary>
        void qcjop.tubtm(kgbsq<cmpgd, cmpgd> p0)
        {
            var closure = new dyndc();
            closure.eppqk = this;
            closure.aryaa = p0;
            if (closure.aryaa == null)
                throw new ArgumentNullException("transformFunc");

            ionzb(new gjscr(closure.sebkd));
        }

        elgkr qcjop.bgucl()
        {
            return rjbpl;
        }

        /// <summary>
        /// Uses the runtime type name, so a subclass reports its own name, followed by the root
        /// path value gdgrv.
        /// </summary>
        public override string ToString()
        {
            return uaoox.xvlpx("Provider: {0} RootPath: {1}", GetType().Name, gdgrv);
        }

        /// <summary>
        /// Creation entry point that izhet uses. The type, name, parent and parameters go into a
        /// wmkoz closure, which is run through wqgkg.fwwbv.
        /// </summary>
        public virtual ntvjs ydniv(Rebex.IO.FileSystem.NodeType p0, string p1, nvojl p2, avecn p3)
        {
            var closure = new wmkoz();
            closure.dbuoh = this;
            closure.wxmhg = p0;
            closure.cicil = p1;
            closure.nxvit = p2;
            closure.pdlrh = p3;
            return wqgkg.fwwbv<ntvjs>(this, new mrdfz<ntvjs>(closure.reppd));
        }

        public override bool Equals(object obj)
        {
            // If object is null, it cannot be a Provider.
            if (obj == null)
                return false;

            // Check if object is actually this instance. In that case, it is
            // obviously the same Provider.
            if ((object)this == obj)
                return true;

            // The != below is this class's operator, which calls static object.Equals(p, null).
            // That returns false for a non-null p, so the test passes without recursion and the
            // decision falls to the IEquatable Equals(twsmp) overload.
            var p = obj as twsmp;

            // If object isn't Provider, it must be different.
            return p != default(twsmp) && Equals(p);
        }

        /// <summary>
        /// Hashes only wlozy, so instances that Equals treats as equal must yield the same wlozy
        /// hash for hash-based collections to find them.
        /// </summary>
        public override int GetHashCode()
        {
            return wlozy.GetHashCode();
        }

        /// <summary>
        /// Both operators go through static object.Equals. It returns true for two nulls or the
        /// same reference, false when exactly one side is null, and otherwise calls the virtual
        /// Equals(object) above.
        /// </summary>
        public static bool operator ==(twsmp left, twsmp right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(twsmp left, twsmp right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Builds the wbovo from one flag, which is true when eidky.vsuzd differs from rirai.dtvzp.
        /// jwnqj below returns the same result by default, so a subclass can override either one.
        /// </summary>
        protected virtual wbovo ivahm()
        {
            return new wbovo(eidky.vsuzd != rirai.dtvzp);
        }

        protected virtual wbovo jwnqj()
        {
            return ivahm();
        }

        /// <summary>
        /// vfctg looks up the child named p0 under p1, and a found node goes to unyba as a
        /// one-element array. The child path is built from p1's cysun even when a node was found,
        /// but gmest(path) supplies the result only when vfctg returned null. A null from gmest is
        /// what ukzve treats as not found.
        /// </summary>
        protected ntvjs vtfil(string p0, nvojl p1)
        {
            var found = vfctg(p0, p1);
            if (found != null)
                unyba(new ntvjs[] { found });

            var path = ((ntvjs)p1).cysun.tftxx(p0);
            return found ?? gmest(path);
        }

        /// <summary>
        /// The buodj entry is read only when ixkor reports it present, and it is kept only if it is
        /// an ntvjs; otherwise tpojx gets null in that position. dgfdq writes under the same buodj
        /// key.
        /// </summary>
        protected virtual shzee wehzt(string p0, nvojl p1, avecn p2)
        {
            return new tpojx(p0, p2.ixkor(buodj) ? p2[buodj] as ntvjs : default(ntvjs), p1, null, null, null, null);
        }

        /// <summary>
        /// xjrbe and wvomq build ibhfe and wzgpr from the name and parent alone, leaving the other
        /// arguments null or false; p2 is not read.
        /// </summary>
        protected virtual peupm xjrbe(string p0, nvojl p1, avecn p2)
        {
            return new ibhfe(p0, p1, null, null, null, null);
        }

        protected virtual nvojl wvomq(string p0, nvojl p1, avecn p2)
        {
            return new wzgpr(p0, p1, null, null, default(bool), null, null);
        }

        protected virtual ntvjs qhhpl(ghgjg p0)
        {
            // The object returned by ojsfk.wcrvl is disposed as soon as aznbu returns, and also
            // when it throws.
            using (ojsfk.wcrvl())
                return aznbu(p0);
        }

        /// <summary>
        /// Paths for nodes this provider does not own (xwxew false) come from the owning provider's
        /// saaob.
        /// </summary>
        protected virtual ghgjg kczvr(ntvjs p0)
        {
            // Let the responsible provider resolve the path.
            if (!xwxew(p0))
                return zisbc(p0).saaob(p0);

            var stack = new System.Collections.Generic.Stack<string>();

            var current = p0;

            // When cltjc is false, every owned node maps to the root path gdgrv.
            if (!cltjc)
                return gdgrv;

            // Climbs through sxsph while mnhno accepts the node against the root from burqk,
            // pushing each hlkku. Example: for c under b under a, with mnhno true for all three,
            // the pushes are c, b, a, then celuh. Stack.ToArray returns the newest first, so wjdjr
            // receives celuh, a, b, c.
            for (var root = burqk(); current != null && mnhno(current, root); current = current.sxsph)
                stack.Push(current.hlkku);

            stack.Push(celuh);

            var path = djdmc.wjdjr(stack.ToArray());

            // current is null only when the climb ran past the topmost parent; that path then goes
            // through rjbpl.sppoo and its naawg is returned. A climb stopped by mnhno returns the
            // joined path unchanged.
            return current == null ? rjbpl.sppoo((ghgjg)path).naawg : (ghgjg)path;
        }

        /// <summary>
        /// Finds the node by matching one segment at a time, starting from burqk, and returns null
        /// at the first segment that does not resolve.
        /// </summary>
        protected virtual ntvjs ukzve(ghgjg p0)
        {
            // Root is a virtual node, so we make it an exceptional case.
            if (p0.Equals(gdgrv))
                return burqk();

            // The bxhfw cache is consulted only while eidky.krlxu is false, and a null from the
            // cache falls through to the full walk.
            if (!eidky.krlxu)
            {
                var cached = bxhfw.mdkpy(p0);
                if (cached != null)
                    return cached;
            }

            var nodes = new System.Collections.Generic.List<ntvjs>();

            var parent = burqk();

            var first = false;

            foreach (var entry in djdmc.fwrlt(p0.zphof))
            {
                //drop root indicator, whether it's empty or contains root name, we treat the root node different
                if (!first)
                {
                    first = true;
                    continue;
                }

                // The as cast turns an intermediate node that is not an nvojl into null, so a path
                // running through a non-container stops here with null. Example: if fwrlt yields
                // an empty root entry, then a and b, and mgxxe is c, the walk visits a and then b,
                // and c is looked up under b.
                parent = vtfil(entry, parent) as nvojl;

                // Do not continue if the node doesn't exist.
                if (parent == null)
                    return null;

                nodes.Add((ntvjs)parent);
            }

            // The last name comes from mgxxe rather than from the loop, and it is looked up under
            // the last parent the loop resolved.
            var name = p0.mgxxe;

            var result = vtfil(name, parent);

            if (result == null)
                return null;

            nodes.Add(result);

            // Only a fully resolved path reaches this call, which passes every node on the walk,
            // the result included. An earlier null return skips it, although vtfil has already
            // sent each found node to unyba on its own.
            unyba(nodes);

            return result;
        }

        /// <summary>
        /// Null is ignored. Each node is passed as a pixos to gvotv.smqbn.nyjak, through a delegate
        /// created on first use and cached in gvotv.keytx.
        /// </summary>
        protected void unyba(System.Collections.Generic.IEnumerable<ntvjs> p0)
        {
            if (p0 == null)
                return;

            uhyjs.zubyg<pixos>(yzjwh.rfbca<pixos>(p0), gvotv.keytx ?? (gvotv.keytx = new System.Action<pixos>(gvotv.smqbn.nyjak)));
        }

        /// <summary>
        /// Returns null for null input rather than an empty sequence; otherwise it applies
        /// uhyjs.ovolb with hjpbn.
        /// </summary>
        protected System.Collections.Generic.IEnumerable<ntvjs> axudx(System.Collections.Generic.IEnumerable<ntvjs> p0)
        {
            if (p0 == null)
                return null;

            return uhyjs.ovolb<ntvjs>(p0, gvotv.hglrd ?? (gvotv.hglrd = new System.Action<ntvjs>(gvotv.smqbn.hjpbn)));
        }

        /// <summary>
        /// The handler in zeiwf is chosen by the node type yrigs of the target p1, not of p0.
        /// </summary>
        protected virtual ntvjs zmymy(ntvjs p0, ntvjs p1)
        {
            // Pass it on to the responsible provider.
            if (!xwxew(p0))
                return zisbc(p0).gaboc(p0, p1);

            var result = zeiwf[p1.yrigs].Invoke(p0, p1);

            // Both the target and the returned node are collected and passed to bkpbf, which
            // rejects only a null collection.
            var toNotifyNodes = new akkht<ntvjs>(hpjzc<ntvjs>.wzdge);
            toNotifyNodes.whxru(p1);
            toNotifyNodes.whxru(result);

            bkpbf(toNotifyNodes);

            return result;
        }

        /// <summary>
        /// Unlike unyba, a null argument here throws ArgumentNullException.
        /// </summary>
        protected virtual void bkpbf(System.Collections.Generic.IEnumerable<ntvjs> p0)
        {
            if (p0 == null)
                throw new System.ArgumentNullException("toNotifyNodes");

            uhyjs.zubyg<pixos>(yzjwh.rfbca<pixos>(p0), gvotv.qanlx ?? (gvotv.qanlx = new System.Action<pixos>(gvotv.smqbn.jofzw)));
        }

        /// <summary>
        /// Maps each path through aznbu and then passes the mapped sequence to yzjwh.lvsya.
        /// </summary>
        protected virtual System.Collections.Generic.IEnumerable<ntvjs> xlqmi(System.Collections.Generic.IEnumerable<ghgjg> p0)
        {
            return yzjwh.lvsya<ntvjs>(yzjwh.hrwps<ghgjg, ntvjs>(p0, new kgbsq<ghgjg, ntvjs>(aznbu)));
        }

        /// <summary>
        /// p2 is assigned before the final dispatch, so the caller sees the node made by ydniv
        /// (after rxxke and tuoep) even if the nheyu handler throws. For targets owned by another
        /// provider, p2 is that provider's xiqdb result and is also returned.
        /// </summary>
        protected virtual ntvjs izhet(ntvjs p0, ntvjs p1, ref ntvjs p2)
        {
            if (!xwxew(p1))
            {
                // Pass on to responsible provider.
                p2 = zisbc(p1).xiqdb(p0, p1);
                return p2;
            }

            // dgfdq carries the source's buodj value into creation, and the new node keeps the
            // source's yrigs and hlkku.
            var parameters = dgfdq(p0);
            p2 = ydniv(p0.yrigs, p0.hlkku, p1 as nvojl, parameters);
            rxxke(p2);
            p2 = tuoep(p2);
            return nheyu[p0.yrigs].Invoke(p0, p2);
        }

        /// <summary>
        /// When lpmfu rejects p0, nothing is copied and p0 is returned unchanged.
        /// </summary>
        protected virtual ntvjs rfbot(ntvjs p0, ntvjs p1)
        {
            return lpmfu(p0) ? lejxb(p0, p1) : p0;
        }

        /// <summary>
        /// The using blocks dispose in reverse order: first the destination stream, then its
        /// NodeContent, then the source stream. The method returns the source p0, not the target
        /// p1.
        /// </summary>
        protected virtual ntvjs lejxb(ntvjs p0, ntvjs p1)
        {
            using (var source = p0.wvuww.kdtjr(p0, Rebex.IO.FileSystem.NodeContentParameters.ReadAccess).GetStream())
            using (var content = p1.deeop(Rebex.IO.FileSystem.NodeContentParameters.WriteAccess))
            using (var destination = content.GetStream())
                mudti.oiwue(source, destination);

            return p0;
        }

        /// <summary>
        /// unchecked((NodeType)(-1)) is an enum value with every bit set, passed to rhcck as the
        /// type argument. Each child it lists is passed to xiqdb with p1 as the target, and p0 is
        /// returned.
        /// </summary>
        protected virtual ntvjs dabhj(ntvjs p0, ntvjs p1)
        {
            foreach (var child in p0.wvuww.rhcck<ntvjs>(p0, unchecked((Rebex.IO.FileSystem.NodeType)(-1))))
                xiqdb(child, p1);
            return p0;
        }

        /// <summary>
        /// The result always holds a buodj entry: the nnupq of p0 as an shzee when tbypv is true,
        /// otherwise null.
        /// </summary>
        protected virtual avecn dgfdq(ntvjs p0)
        {
            var result = new avecn();

            result.bzgna(buodj, p0.tbypv ? (p0 as shzee).nnupq : null);

            return result;
        }

        /// <summary>
        /// fvjkf, nnayf and bfmlg below all share eaupp, while wyyzr uses wmbad.
        /// </summary>
        protected virtual ntvjs wyyzr(ntvjs p0, ntvjs p1)
        {
            return wmbad(p0, p1);
        }

        protected virtual ntvjs fvjkf(ntvjs p0, ntvjs p1)
        {
            return eaupp(p0, p1);
        }

        protected virtual ntvjs nnayf(ntvjs p0, ntvjs p1)
        {
            return eaupp(p0, p1);
        }

        protected virtual ntvjs bfmlg(ntvjs p0, ntvjs p1)
        {
            return eaupp(p0, p1);
        }

        /// <summary>
        /// These raisers use ?.Invoke, which reads the event field once. With no subscriber there
        /// is no call and nothing else happens.
        /// </summary>
        protected virtual void ceplr(zfupr<object> p0)
        {
            lxzsm?.Invoke(this, p0);
        }

        protected virtual void zpblu(nnlvb<nvojl> p0)
        {
            wyauq?.Invoke(this, p0);
        }

        protected virtual void ymixz(nnlvb<nvojl> p0)
        {
            lgwtx?.Invoke(this, p0);
        }

        protected virtual void tgxfc(zfupr<System.Collections.Generic.IEnumerable<ghgjg>> p0)
        {
            poamh?.Invoke(this, p0);
        }

        protected virtual void mugop(nnlvb<nmnsq<System.Collections.Generic.IEnumerable<ghgjg>, System.Collections.Generic.IEnumerable<ntvjs>>> p0)
        {
            idblh?.Invoke(this, p0);
        }

        protected virtual void qmfku(nnlvb<nmnsq<System.Collections.Generic.IEnumerable<ghgjg>, System.Collections.Generic.IEnumerable<ntvjs>>> p0)
        {
            ilkhc?.Invoke(this, p0);
        }

        protected virtual void bssgg(zfupr<ghgjg> p0)
        {
            abofu?.Invoke(this, p0);
        }

        protected virtual void pixdr(nnlvb<nmnsq<ghgjg, ntvjs>> p0)
        {
            funjh?.Invoke(this, p0);
        }

        protected virtual void ifjsp(nnlvb<nmnsq<ghgjg, ntvjs>> p0)
        {
            evpqj?.Invoke(this, p0);
        }

        protected virtual void tnsht(zfupr<ntvjs> p0)
        {
            anbvw?.Invoke(this, p0);
        }

        protected virtual void qslgj(nnlvb<nmnsq<ntvjs, bool>> p0)
        {
            sumdm?.Invoke(this, p0);
        }

        protected virtual void eqcpm(nnlvb<nmnsq<ntvjs, bool>> p0)
        {
            ygbtb?.Invoke(this, p0);
        }

        protected virtual void gezjh(zfupr<ntvjs> p0)
        {
            owpep?.Invoke(this, p0);
        }

        protected virtual void ivrye(nnlvb<ntvjs> p0)
        {
            otspa?.Invoke(this, p0);
        }

        protected virtual void oyirg(nnlvb<ntvjs> p0)
        {
            ecbyc?.Invoke(this, p0);
        }

        protected virtual void lobar(zfupr<nmnsq<string, ntvjs>> p0)
        {
            hjqil?.Invoke(this, p0);
        }

        protected virtual void jlyxs(nnlvb<nmnsq<string, ntvjs>> p0)
        {
            ucvxa?.Invoke(this, p0);
        }

        protected virtual void dxpey(nnlvb<nmnsq<ntvjs, ntvjs>> p0)
        {
            eargl?.Invoke(this, p0);
        }

        protected virtual void rpfuy(zfupr<ntvjs> p0)
        {
            ygcbt?.Invoke(this, p0);
        }

        protected virtual void pprwa(nnlvb<nmnsq<ntvjs, ghgjg>> p0)
        {
            tkubx?.Invoke(this, p0);
        }

        protected virtual void njquw(nnlvb<nmnsq<ntvjs, ghgjg>> p0)
        {
            evkda?.Invoke(this, p0);
        }

        protected virtual void ttmnn(zfupr<nmnsq<ntvjs, ntvjs>> p0)
        {
            ullxz?.Invoke(this, p0);
        }

        protected virtual void mmdfo(nnlvb<sghhr<ghgjg, ntvjs, ntvjs>> p0)
        {
            ptjbl?.Invoke(this, p0);
        }

        protected virtual void gmquq(nnlvb<nmnsq<ntvjs, ntvjs>> p0)
        {
            vyfem?.Invoke(this, p0);
        }

        protected virtual void rsljh(zfupr<ntvjs> p0)
        {
            tmsch?.Invoke(this, p0);
        }

        protected virtual void ntvol(nnlvb<ntvjs> p0)
        {
            papaf?.Invoke(this, p0);
        }

        protected virtual void miucs(nnlvb<ntvjs> p0)
        {
            qezkx?.Invoke(this, p0);
        }

        protected virtual void yhtuv(zfupr<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeContent>> p0)
        {
            sceym?.Invoke(this, p0);
        }

        protected virtual void gsezd(nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeContent>> p0)
        {
            vezld?.Invoke(this, p0);
        }

        protected virtual void txupz(nnlvb<ntvjs> p0)
        {
            mjckr?.Invoke(this, p0);
        }

        protected virtual void xjsgo(zfupr<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>> p0)
        {
            ngvqi?.Invoke(this, p0);
        }

        protected virtual void xpymh(nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>> p0)
        {
            oatid?.Invoke(this, p0);
        }

        protected virtual void oktvm(nnlvb<ntvjs> p0)
        {
            elrys?.Invoke(this, p0);
        }

        protected virtual void plyli(zfupr<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>> p0)
        {
            erctc?.Invoke(this, p0);
        }

        protected virtual void pmjqp(nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeTimeInfo>> p0)
        {
            ozvki?.Invoke(this, p0);
        }

        protected virtual void blwue(nnlvb<ntvjs> p0)
        {
            wrttg?.Invoke(this, p0);
        }

        protected virtual void wkjhy(zfupr<ntvjs> p0)
        {
            wqsob?.Invoke(this, p0);
        }

        protected virtual void zunfc(nnlvb<nmnsq<ntvjs, long>> p0)
        {
            mnxek?.Invoke(this, p0);
        }

        protected virtual void noqps(nnlvb<nmnsq<ntvjs, long>> p0)
        {
            bwmkn?.Invoke(this, p0);
        }

        protected virtual void slsgz(zfupr<ntvjs> p0)
        {
            wppzu?.Invoke(this, p0);
        }

        protected virtual void bdzbx(nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeType, System.Collections.Generic.IEnumerable<ntvjs>>> p0)
        {
            etdfa?.Invoke(this, p0);
        }

        protected virtual void fhazx(nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeType, System.Collections.Generic.IEnumerable<ntvjs>>> p0)
        {
            zmgsb?.Invoke(this, p0);
        }

        protected virtual void xerry(zfupr<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeContentParameters>> p0)
        {
            wolte?.Invoke(this, p0);
        }

        /// <summary>
        /// The handler is copied to a local so that the null test and the call use the same
        /// delegate. msjil runs only when a handler was present, and only after it returned.
        /// </summary>
        protected virtual void wvccn(nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>> p0)
        {
            var handler = plgmu;
            if (handler != null)
            {
                handler.Invoke(this, p0);
                msjil(p0);
            }
        }

        /// <summary>
        /// If izixi on the result triple is set once the handlers have run, bttxu is called on it
        /// with the node qbboc.
        /// </summary>
        static private void msjil(nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>> p0)
        {
            if (p0.Value.izixi != null)
            {
                var node = p0.Value.qbboc;
                p0.Value.izixi.bttxu(node);
            }
        }

        /// <summary>
        /// Follows the same order as wvccn, but for the csdax event.
        /// </summary>
        protected virtual void mdwmr(nnlvb<sghhr<ntvjs, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>> p0)
        {
            var handler = csdax;
            if (handler != null)
            {
                handler.Invoke(this, p0);
                msjil(p0);
            }
        }

        protected virtual void aeyul(nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>> p0)
        {
            xlnon?.Invoke(this, p0);
        }

        protected virtual void xrpkx(nnlvb<nmnsq<ntvjs, Rebex.IO.FileSystem.NodeAttributes>> p0)
        {
            wofty?.Invoke(this, p0);
        }

        protected virtual void jixsp(zfupr<nmnsq<ntvjs, ntvjs>> p0)
        {
            fryck?.Invoke(this, p0);
        }

        protected virtual void hcbfs(nnlvb<nmnsq<ntvjs, ntvjs>> p0)
        {
            divgn?.Invoke(this, p0);
        }
    }
}
