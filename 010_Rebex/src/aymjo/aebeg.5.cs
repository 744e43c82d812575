/*
 * Part of the abstract aebeg class that runs node operations using the NodeType and
 * NodeContentParameters types from Rebex.IO.FileSystem, each taking either a path (wqmsy) or a
 * node (ghsrh). Path overloads (xmmfl, zrccp, tkvlt) turn the path into a node with lxgtt and
 * forward it to their node overloads (phbex, tqxpu, lueqy). The path-taking entry points sxwix,
 * kkjze and tccpn reject a path whose ivors flag is set and may rewrite it through yevfy. When
 * wnbmh rejects the path, they hand the call to the object nbvda.rfvdn returns. Every node
 * operation builds a per-call closure object holding this and the arguments, adds lazily cached
 * static delegates, and passes everything to hslty.blbtc; vvxjl(this) finishes the result. Three
 * events keep their handler lists in fields that are updated without locks.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Rebex.IO.FileSystem;

namespace aymjo
{
    internal abstract partial class aebeg : cuxuu, ejbpv, cjebi, tyaqu, IDisposable, cukxo, royzz, waxvl, IEquatable<aebeg>
    {
        /// <summary>
        /// Default for the node-type argument of zrccp and tqxpu, made by casting -1 to NodeType.
        /// It is not tested here; tqxpu stores it in the closure state as ykhcd.
        /// </summary>
        private const NodeType AnyNodeType = (NodeType)(-1);

        /// <summary>
        /// Handlers for this event live in pxaje. Add and remove use a compare-and-swap loop
        /// instead of a lock: each pass builds a new delegate from the value last read and stores
        /// it only if the field still holds that value.
        /// </summary>
        public event EventHandler<hndlh<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters>>> bhfld
        {
            add
            {
                EventHandler<hndlh<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters>>> pxaje = this.pxaje;
                while (true)
                {
                    EventHandler<hndlh<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters>>> eventHandler = pxaje;
                    EventHandler<hndlh<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters>>> value2 = (EventHandler<hndlh<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters>>>)Delegate.Combine(eventHandler, value);
                    // CompareExchange returns what the field held at the moment of the swap. If
                    // another thread changed the field after it was read, that newer value becomes
                    // the base for the next pass, so a concurrent subscription is not overwritten.
                    pxaje = Interlocked.CompareExchange<EventHandler<hndlh<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters>>>>(ref this.pxaje, value2, eventHandler);
                    if (ReferenceEquals(pxaje, eventHandler))
                    {
                        break;
                    }
                }
            }
            remove
            {
                EventHandler<hndlh<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters>>> pxaje = this.pxaje;
                while (true)
                {
                    EventHandler<hndlh<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters>>> eventHandler = pxaje;
                    // Delegate.Remove returns the list unchanged when the handler was never added,
                    // so the swap stores the same value and the loop ends on its first pass.
                    EventHandler<hndlh<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters>>> value2 = (EventHandler<hndlh<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters>>>)Delegate.Remove(eventHandler, value);
                    pxaje = Interlocked.CompareExchange<EventHandler<hndlh<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters>>>>(ref this.pxaje, value2, eventHandler);
                    if (ReferenceEquals(pxaje, eventHandler))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Uses the same lock-free pattern as bhfld, with handlers stored in cpsiy. Its argument
        /// tuple adds a NodeContent to the node and parameters.
        /// </summary>
        public event EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> stglv
        {
            add
            {
                EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> cpsiy = this.cpsiy;
                while (true)
                {
                    EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> eventHandler = cpsiy;
                    EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> value2 = (EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>>)Delegate.Combine(eventHandler, value);
                    cpsiy = Interlocked.CompareExchange<EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>>>(ref this.cpsiy, value2, eventHandler);
                    if (ReferenceEquals(cpsiy, eventHandler))
                    {
                        break;
                    }
                }
            }
            remove
            {
                EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> cpsiy = this.cpsiy;
                while (true)
                {
                    EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> eventHandler = cpsiy;
                    EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> value2 = (EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>>)Delegate.Remove(eventHandler, value);
                    cpsiy = Interlocked.CompareExchange<EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>>>(ref this.cpsiy, value2, eventHandler);
                    if (ReferenceEquals(cpsiy, eventHandler))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Has the same shape and argument type as stglv, but its handlers are kept separately in
        /// vlejq, so subscribing to one event does not subscribe to the other.
        /// </summary>
        public event EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> rvmis
        {
            add
            {
                EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> vlejq = this.vlejq;
                while (true)
                {
                    EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> eventHandler = vlejq;
                    EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> value2 = (EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>>)Delegate.Combine(eventHandler, value);
                    vlejq = Interlocked.CompareExchange<EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>>>(ref this.vlejq, value2, eventHandler);
                    if (ReferenceEquals(vlejq, eventHandler))
                    {
                        break;
                    }
                }
            }
            remove
            {
                EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> vlejq = this.vlejq;
                while (true)
                {
                    EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> eventHandler = vlejq;
                    EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> value2 = (EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>>)Delegate.Remove(eventHandler, value);
                    vlejq = Interlocked.CompareExchange<EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>>>(ref this.vlejq, value2, eventHandler);
                    if (ReferenceEquals(vlejq, eventHandler))
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Created lazily: the first read calls mlgiz and caches the result in mmgmu, and later
        /// reads return the cached object. If mlgiz returns null, nothing is cached and the next
        /// read calls it again.
        /// </summary>
        public brgls hmkbv
        {
            get
            {
                brgls current = this.mmgmu;
                if (ReferenceEquals(current, null))
                {
                    this.mmgmu = current = this.mlgiz();
                }
                return current;
            }
        }
        public object efhle
        {
            get
            {
                return this.gnsbh;
            }
            set
            {
                this.gnsbh = value;
            }
        }
        /// <summary>
        /// Anyone can read this, but the setter is private, so only aebeg code, in any of its
        /// partial files, can change nolgs.
        /// </summary>
        public string neuad
        {
            get
            {
                return this.nolgs;
            }
            private set
            {
                this.nolgs = value;
            }
        }
        /// <summary>
        /// Runs one two-node operation through hslty.blbtc. The closure state holds this, both
        /// nodes, zdwcq cleared to null, and wmemg computed by cuplv.gcdls from p1. wmemg also goes
        /// in as blbtc's first argument, which has the method's result type. Only p1 is wrapped as
        /// the input; p0 is not wrapped and reaches the pipeline through the closure methods rlsbb,
        /// fnrwg and lgdkv.
        /// </summary>
        public virtual ghsrh ieclj(ghsrh p0, ghsrh p1)
        {
            aebeg.xvfcz state = new aebeg.xvfcz();
            state.jwsoa = this;
            state.vgnap = p0;
            state.ybwlr = p1;
            state.zdwcq = null;
            state.wmemg = cuplv.gcdls(state.ybwlr);
            Action action = new Action(state.rlsbb);
            // The four converters point at static methods of vxxkp.dqasn. Each delegate is created
            // on first use and kept in a static field of vxxkp, so later calls reuse it instead of
            // allocating a new one.
            Func<ghsrh, fwdma<ghsrh>> func = aebeg.vxxkp.hhrob;
            if (func == null)
            {
                func = (aebeg.vxxkp.hhrob = new Func<ghsrh, fwdma<ghsrh>>(aebeg.vxxkp.dqasn.qzbbq));
            }
            Func<fwdma<ghsrh>, ghsrh> func2 = aebeg.vxxkp.xrrdz;
            if (func2 == null)
            {
                func2 = (aebeg.vxxkp.xrrdz = new Func<fwdma<ghsrh>, ghsrh>(aebeg.vxxkp.dqasn.vfadh));
            }
            Func<ghsrh, fwdma<ghsrh>> func3 = aebeg.vxxkp.rposi;
            if (func3 == null)
            {
                func3 = (aebeg.vxxkp.rposi = new Func<ghsrh, fwdma<ghsrh>>(aebeg.vxxkp.dqasn.xydtw));
            }
            Func<fwdma<ghsrh>, ghsrh> func4 = aebeg.vxxkp.fqybs;
            if (func4 == null)
            {
                func4 = (aebeg.vxxkp.fqybs = new Func<fwdma<ghsrh>, ghsrh>(aebeg.vxxkp.dqasn.swwsf));
            }
            // After the converters come the instance callbacks dtltc, cdext and xjagx, then the
            // result step fnrwg and the predicate lgdkv. vvxjl(this) is applied to what blbtc
            // returns to give the node this method returns.
            return aebeg.hslty.blbtc<ghsrh, ghsrh, ghsrh, ghsrh>(state.wmemg, action, new hndlh<ghsrh>(state.ybwlr), func, func2, func3, func4, new Action<hndlh<ghsrh>>(dtltc), new Action<fwdma<ghsrh>>(cdext), new Action<fwdma<ghsrh>>(xjagx), new Func<ghsrh, ghsrh>(state.fnrwg), new Func<bool>(state.lgdkv)).vvxjl(this);
        }
        /// <summary>
        /// Resolves p0 before doing anything. An ivors path is rejected, and a path rewritten by
        /// pnssd.yevfy restarts the method with the new path. A path wnbmh does not accept goes to
        /// the object nbvda.rfvdn returns for it. Each restart repeats every check, so a chain of
        /// rewrites is followed until yevfy reports Item1 as false.
        /// </summary>
        public virtual ghsrh sxwix(wqmsy p0, ghsrh p1)
        {
            aebeg.unsjo state = new aebeg.unsjo();
            state.pnblj = this;
            state.tomsi = p0;
            if (state.tomsi.ivors)
            {
                throw new ArgumentException("parentPath");
            }
            System.Tuple<bool, wqmsy> tuple = this.pnssd.yevfy(state.tomsi);
            if (tuple.Item1)
            {
                return this.sxwix(tuple.Item2, p1);
            }
            if (!this.wnbmh(state.tomsi))
            {
                return this.nbvda.rfvdn(state.tomsi).sxwix(state.tomsi, p1);
            }
            // When gvswa returns true, the method throws a FileSystemException before any scope is
            // opened or work is done.
            if (this.gvswa(state.tomsi, p1))
            {
                throw new FileSystemException("parentPath and childNode.Parent.Path does not match!");
            }
            // txtka starts as null. After kkwsh runs state.gedzn, whatever txtka then holds
            // becomes the first argument of ieclj.
            state.txtka = null;
            // The two cjutz scopes open in this order and are disposed in reverse before ieclj is
            // called, so ieclj runs outside both of them.
            using (cjutz.zvijh())
            {
                using (cjutz.jjjff())
                {
                    aebeg.hslty.kkwsh<ghsrh>(this, new Func<ghsrh>(state.gedzn));
                }
            }
            return this.ieclj(state.txtka, p1);
        }
        /// <summary>
        /// Path overload: lxgtt turns p0 into a node, and phbex does the work.
        /// </summary>
        public virtual ghsrh xmmfl(wqmsy p0)
        {
            return this.phbex(this.lxgtt(p0));
        }
        /// <summary>
        /// Has the same pipeline shape as ieclj, but here p0 is both the first argument and the
        /// wrapped input. The result step is the instance method jviqe instead of a closure method,
        /// and the predicate is state.bdlih.
        /// </summary>
        public virtual ghsrh phbex(ghsrh p0)
        {
            aebeg.dkrpz state = new aebeg.dkrpz();
            state.nbamq = this;
            state.nmxzy = p0;
            ghsrh node = state.nmxzy;
            Action action = new Action(state.itdya);
            Func<ghsrh, fwdma<ghsrh>> func = aebeg.vxxkp.ujgbp;
            if (func == null)
            {
                func = (aebeg.vxxkp.ujgbp = new Func<ghsrh, fwdma<ghsrh>>(aebeg.vxxkp.dqasn.luiqb));
            }
            Func<fwdma<ghsrh>, ghsrh> func2 = aebeg.vxxkp.vvirb;
            if (func2 == null)
            {
                func2 = (aebeg.vxxkp.vvirb = new Func<fwdma<ghsrh>, ghsrh>(aebeg.vxxkp.dqasn.zwpnz));
            }
            Func<ghsrh, fwdma<ghsrh>> func3 = aebeg.vxxkp.hytgd;
            if (func3 == null)
            {
                func3 = (aebeg.vxxkp.hytgd = new Func<ghsrh, fwdma<ghsrh>>(aebeg.vxxkp.dqasn.ptcai));
            }
            Func<fwdma<ghsrh>, ghsrh> func4 = aebeg.vxxkp.rhelo;
            if (func4 == null)
            {
                func4 = (aebeg.vxxkp.rhelo = new Func<fwdma<ghsrh>, ghsrh>(aebeg.vxxkp.dqasn.vtwox));
            }
            return aebeg.hslty.blbtc<ghsrh, ghsrh, ghsrh, ghsrh>(node, action, new hndlh<ghsrh>(state.nmxzy), func, func2, func3, func4, new Action<hndlh<ghsrh>>(ybilt), new Action<fwdma<ghsrh>>(ljylp), new Action<fwdma<ghsrh>>(dpkna), new Func<ghsrh, ghsrh>(jviqe), new Func<bool>(state.bdlih)).vvxjl(this);
        }
        /// <summary>
        /// Returns a bool through the pipeline, with false as the first argument. The outbound
        /// converter (wikth) and the return converter (ecsow) are per-call closure methods, while
        /// the other two are cached static delegates. No predicate is supplied, so the last
        /// argument is null.
        /// </summary>
        public virtual bool hfrbv(ghsrh p0)
        {
            aebeg.mkmjw state = new aebeg.mkmjw();
            state.orpaq = this;
            state.lxqsc = p0;
            bool initial = false;
            Action action = new Action(state.ujsby);
            hndlh<ghsrh> input = new hndlh<ghsrh>(state.lxqsc);
            Func<ghsrh, fwdma<System.Tuple<ghsrh, bool>>> func = new Func<ghsrh, fwdma<System.Tuple<ghsrh, bool>>>(state.wikth);
            Func<fwdma<System.Tuple<ghsrh, bool>>, bool> func2 = aebeg.vxxkp.abtsw;
            if (func2 == null)
            {
                func2 = (aebeg.vxxkp.abtsw = new Func<fwdma<System.Tuple<ghsrh, bool>>, bool>(aebeg.vxxkp.dqasn.usvdk));
            }
            Func<bool, fwdma<System.Tuple<ghsrh, bool>>> func3 = new Func<bool, fwdma<System.Tuple<ghsrh, bool>>>(state.ecsow);
            Func<fwdma<System.Tuple<ghsrh, bool>>, bool> func4 = aebeg.vxxkp.lrpdm;
            if (func4 == null)
            {
                func4 = (aebeg.vxxkp.lrpdm = new Func<fwdma<System.Tuple<ghsrh, bool>>, bool>(aebeg.vxxkp.dqasn.zvkgb));
            }
            return aebeg.hslty.blbtc<ghsrh, System.Tuple<ghsrh, bool>, System.Tuple<ghsrh, bool>, bool>(initial, action, input, func, func2, func3, func4, new Action<hndlh<ghsrh>>(qbohw), new Action<fwdma<System.Tuple<ghsrh, bool>>>(jxafy), new Action<fwdma<System.Tuple<ghsrh, bool>>>(ndyyo), new Func<bool, bool>(state.ryvuf), null).vvxjl(this);
        }
        public virtual bool kkjze(wqmsy p0)
        {
            if (p0.ivors)
            {
                throw new ArgumentException("nodePath");
            }
            // Unlike sxwix and tccpn, this takes Item2 from aocgy.yevfy whether or not Item1
            // reports a rewrite, and it never restarts, so a single lookup decides the path used
            // below.
            wqmsy resolved = this.aocgy.yevfy(p0).Item2;
            if (!this.wnbmh(resolved))
            {
                // A path that wnbmh rejects is forwarded through the cukxo interface to the object
                // nbvda.rfvdn returns for it.
                return ((cukxo)this.nbvda.rfvdn(resolved)).kkjze(resolved);
            }
            // When the resolved path fails this test, the resolved path is passed to the fallback.
            if (!this.vqhtw(resolved))
            {
                return this.yjpsu(resolved);
            }
            // The node checked by hfrbv comes from pquqe(), which is given no argument.
            return this.hfrbv(this.pquqe());
        }
        /// <summary>
        /// Path overload of tqxpu: lxgtt converts the path to a node, and the NodeType filter p1 is
        /// passed on unchanged, defaulting to AnyNodeType.
        /// </summary>
        public virtual IEnumerable<TNode> zrccp<TNode>(wqmsy p0, NodeType p1 = AnyNodeType) where TNode : class, ghsrh
        {
            return this.tqxpu<TNode>(this.lxgtt(p0), p1);
        }
        /// <summary>
        /// Collects a node sequence for p0 through the pipeline, with null as the first argument,
        /// and then shapes it for TNode. The closure state carries the node and the NodeType filter
        /// for the per-call converters nphwq and oxets.
        /// </summary>
        public virtual IEnumerable<TNode> tqxpu<TNode>(ghsrh p0, NodeType p1 = AnyNodeType) where TNode : class, ghsrh
        {
            aebeg.kkeja<TNode> state = new aebeg.kkeja<TNode>();
            state.imkxc = this;
            state.fddqy = p0;
            state.ykhcd = p1;
            Action action = new Action(state.arpnj);
            hndlh<ghsrh> input = new hndlh<ghsrh>(state.fddqy);
            Func<ghsrh, fwdma<System.Tuple<ghsrh, NodeType, IEnumerable<ghsrh>>>> func = new Func<ghsrh, fwdma<System.Tuple<ghsrh, NodeType, IEnumerable<ghsrh>>>>(state.nphwq);
            // These cached converters live in the generic holder fmuco<TNode>, so each TNode type
            // gets its own pair of static delegates.
            Func<fwdma<System.Tuple<ghsrh, NodeType, IEnumerable<ghsrh>>>, IEnumerable<ghsrh>> func2 = aebeg.fmuco<TNode>.yzudj;
            if (func2 == null)
            {
                func2 = (aebeg.fmuco<TNode>.yzudj = new Func<fwdma<System.Tuple<ghsrh, NodeType, IEnumerable<ghsrh>>>, IEnumerable<ghsrh>>(aebeg.fmuco<TNode>.xfshz.ootbm));
            }
            Func<IEnumerable<ghsrh>, fwdma<System.Tuple<ghsrh, NodeType, IEnumerable<ghsrh>>>> func3 = new Func<IEnumerable<ghsrh>, fwdma<System.Tuple<ghsrh, NodeType, IEnumerable<ghsrh>>>>(state.oxets);
            Func<fwdma<System.Tuple<ghsrh, NodeType, IEnumerable<ghsrh>>>, IEnumerable<ghsrh>> func4 = aebeg.fmuco<TNode>.ezfxv;
            if (func4 == null)
            {
                func4 = (aebeg.fmuco<TNode>.ezfxv = new Func<fwdma<System.Tuple<ghsrh, NodeType, IEnumerable<ghsrh>>>, IEnumerable<ghsrh>>(aebeg.fmuco<TNode>.xfshz.vdvzr));
            }
            IEnumerable<ghsrh> enumerable = aebeg.hslty.blbtc<ghsrh, System.Tuple<ghsrh, NodeType, IEnumerable<ghsrh>>, System.Tuple<ghsrh, NodeType, IEnumerable<ghsrh>>, IEnumerable<ghsrh>>(null, action, input, func, func2, func3, func4, new Action<hndlh<ghsrh>>(xwxlu), new Action<fwdma<System.Tuple<ghsrh, NodeType, IEnumerable<ghsrh>>>>(gpdnw), new Action<fwdma<System.Tuple<ghsrh, NodeType, IEnumerable<ghsrh>>>>(iouyu), new Func<IEnumerable<ghsrh>, IEnumerable<ghsrh>>(state.gjyjp), null).vvxjl(this);
            // A null pipeline result is replaced by an empty List, so krvak and jnhry never
            // receive null.
            if (enumerable == null)
            {
                enumerable = new List<ghsrh>();
            }
            IEnumerable<ghsrh> children = enumerable;
            // qswym.ynbkl chooses how the children are shaped: false sends them to krvak, true to
            // jnhry.
            if (!this.qswym.ynbkl)
            {
                return this.krvak<TNode>(children);
            }
            return this.jnhry<TNode>(children);
        }
        /// <summary>
        /// Checks run in a different order from kkjze: wnbmh is tested before aocgy.yevfy. A
        /// rewritten path restarts the whole method, so the ivors and wnbmh checks run again on the
        /// new path. An ivors path raises ArgumentNullException here, not ArgumentException.
        /// </summary>
        public virtual ghsrh tccpn(wqmsy p0)
        {
            aebeg.zxlxj state = new aebeg.zxlxj();
            state.lhnee = p0;
            state.ybpfc = this;
            if (state.lhnee.ivors)
            {
                throw new ArgumentNullException("nodePath");
            }
            if (!this.wnbmh(state.lhnee))
            {
                return ((cukxo)this.nbvda.rfvdn(state.lhnee)).tccpn(state.lhnee);
            }
            System.Tuple<bool, wqmsy> tuple = this.aocgy.yevfy(state.lhnee);
            if (tuple.Item1)
            {
                return this.tccpn(tuple.Item2);
            }
            state.soact = null;
            // soact is null, and that null is blbtc's first argument.
            ghsrh initial = state.soact;
            // Unlike the other pipelines, the action here is a cached static delegate rather than
            // a closure method, and the input is the path itself wrapped in hndlh<wqmsy>.
            Action action = aebeg.vxxkp.abapd;
            if (action == null)
            {
                action = (aebeg.vxxkp.abapd = new Action(aebeg.vxxkp.dqasn.ouqdy));
            }
            hndlh<wqmsy> input = new hndlh<wqmsy>(state.lhnee);
            Func<wqmsy, fwdma<System.Tuple<wqmsy, ghsrh>>> func = new Func<wqmsy, fwdma<System.Tuple<wqmsy, ghsrh>>>(state.owvte);
            Func<fwdma<System.Tuple<wqmsy, ghsrh>>, ghsrh> func2 = aebeg.vxxkp.etnmv;
            if (func2 == null)
            {
                func2 = (aebeg.vxxkp.etnmv = new Func<fwdma<System.Tuple<wqmsy, ghsrh>>, ghsrh>(aebeg.vxxkp.dqasn.gdemt));
            }
            Func<ghsrh, fwdma<System.Tuple<wqmsy, ghsrh>>> func3 = new Func<ghsrh, fwdma<System.Tuple<wqmsy, ghsrh>>>(state.braeg);
            Func<fwdma<System.Tuple<wqmsy, ghsrh>>, ghsrh> func4 = aebeg.vxxkp.pqzvl;
            if (func4 == null)
            {
                func4 = (aebeg.vxxkp.pqzvl = new Func<fwdma<System.Tuple<wqmsy, ghsrh>>, ghsrh>(aebeg.vxxkp.dqasn.ljjsk));
            }
            return aebeg.hslty.blbtc<wqmsy, System.Tuple<wqmsy, ghsrh>, System.Tuple<wqmsy, ghsrh>, ghsrh>(initial, action, input, func, func2, func3, func4, new Action<hndlh<wqmsy>>(eeeoz), new Action<fwdma<System.Tuple<wqmsy, ghsrh>>>(ogxlj), new Action<fwdma<System.Tuple<wqmsy, ghsrh>>>(wrnar), new Func<ghsrh, ghsrh>(state.qgruz), null).vvxjl(this);
        }
        /// <summary>
        /// Produces a long through the pipeline. long.MinValue sits in the first-argument position,
        /// where the other methods pass false, null or a node.
        /// </summary>
        public virtual long lueqy(ghsrh p0)
        {
            aebeg.tqzpq state = new aebeg.tqzpq();
            state.vsvzw = this;
            state.plflu = p0;
            long initial = long.MinValue;
            Action action = new Action(state.xdqvj);
            hndlh<ghsrh> input = new hndlh<ghsrh>(state.plflu);
            Func<ghsrh, fwdma<System.Tuple<ghsrh, long>>> func = new Func<ghsrh, fwdma<System.Tuple<ghsrh, long>>>(state.eukub);
            Func<fwdma<System.Tuple<ghsrh, long>>, long> func2 = aebeg.vxxkp.fsiyq;
            if (func2 == null)
            {
                func2 = (aebeg.vxxkp.fsiyq = new Func<fwdma<System.Tuple<ghsrh, long>>, long>(aebeg.vxxkp.dqasn.cgsbb));
            }
            Func<long, fwdma<System.Tuple<ghsrh, long>>> func3 = new Func<long, fwdma<System.Tuple<ghsrh, long>>>(state.midha);
            Func<fwdma<System.Tuple<ghsrh, long>>, long> func4 = aebeg.vxxkp.ritgz;
            if (func4 == null)
            {
                func4 = (aebeg.vxxkp.ritgz = new Func<fwdma<System.Tuple<ghsrh, long>>, long>(aebeg.vxxkp.dqasn.enuuc));
            }
            return aebeg.hslty.blbtc<ghsrh, System.Tuple<ghsrh, long>, System.Tuple<ghsrh, long>, long>(initial, action, input, func, func2, func3, func4, new Action<hndlh<ghsrh>>(tjljs), new Action<fwdma<System.Tuple<ghsrh, long>>>(kfrhu), new Action<fwdma<System.Tuple<ghsrh, long>>>(qhjtg), new Func<long, long>(state.rqxqm), null).vvxjl(this);
        }
        /// <summary>
        /// Path overload: lxgtt converts the path to a node, and lueqy does the work.
        /// </summary>
        public virtual long tkvlt(wqmsy p0)
        {
            return this.lueqy(this.lxgtt(p0));
        }
    }
}
