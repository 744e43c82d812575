/*
 * Part of the partial class ibhsd: five events whose handler lists are updated without locks,
 * three properties, and node operations that take either a dxtkw path or an mjaeq node. Path
 * overloads (dvsxl, swbfh) turn the path into a node with kfhxr and forward to the node overloads
 * (zlays, mrfpq). tpbco, nvocv and rqbum reject a path whose mmgzg is set, may swap it for the
 * path returned by tfnwa, and hand the call to the object from osraf.uvnqx when ozmgk is false.
 * Node operations load a small closure-state object and pass its callbacks, with instance
 * callbacks, to mgbju.tyhbb; wzjvs(this) on that result gives the return value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;
using System.Diagnostics.Contracts;

namespace draralor
{
    internal abstract partial class ibhsd : mhcfz, vnyuc, frrxi, djtzj, IDisposable, tlcfs, rarru, rozqo, IEquatable<ibhsd>
    {
        /// <summary>
        /// Handlers live in uwujf. The add accessor reads the current delegate, builds a combined
        /// one, and stores it with Interlocked.CompareExchange only if uwujf still holds what was
        /// read; otherwise it retries with the newer value, so concurrent subscribers are never
        /// lost.
        /// </summary>
        public event EventHandler<knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>>> oitsz
        {
            add
            {
                EventHandler<knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>>> eventHandler = uwujf;
                EventHandler<knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>>> value2 = (EventHandler<knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>>>)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref uwujf, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            // Same retry loop using Delegate.Remove; removing a handler that was never added
            // leaves the list unchanged, and removing the last one sets uwujf to null.
            remove
            {
                EventHandler<knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>>> eventHandler = uwujf;
                EventHandler<knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>>> value2 = (EventHandler<knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>>>)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref uwujf, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Same lock-free add/remove pattern as oitsz, over the field xsgao and with the same
        /// argument type, which also matches the knoka type mrfpq passes to mgbju.tyhbb.
        /// </summary>
        public event EventHandler<knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>>> ntvfl
        {
            add
            {
                EventHandler<knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>>> eventHandler = xsgao;
                EventHandler<knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>>> value2 = (EventHandler<knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>>>)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref xsgao, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>>> eventHandler = xsgao;
                EventHandler<knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>>> value2 = (EventHandler<knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>>>)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref xsgao, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Same lock-free pattern over aviza; unlike the others its argument wraps the node and its
        /// NodeContentParameters in oljsd rather than knoka.
        /// </summary>
        public event EventHandler<oljsd<Tuple<mjaeq, NodeContentParameters>>> vhtsj
        {
            add
            {
                EventHandler<oljsd<Tuple<mjaeq, NodeContentParameters>>> eventHandler = aviza;
                EventHandler<oljsd<Tuple<mjaeq, NodeContentParameters>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<oljsd<Tuple<mjaeq, NodeContentParameters>>> value2 = (EventHandler<oljsd<Tuple<mjaeq, NodeContentParameters>>>)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref aviza, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<oljsd<Tuple<mjaeq, NodeContentParameters>>> eventHandler = aviza;
                EventHandler<oljsd<Tuple<mjaeq, NodeContentParameters>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<oljsd<Tuple<mjaeq, NodeContentParameters>>> value2 = (EventHandler<oljsd<Tuple<mjaeq, NodeContentParameters>>>)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref aviza, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Same lock-free pattern over iomxe, carrying the node, its NodeContentParameters and the
        /// NodeContent.
        /// </summary>
        public event EventHandler<knoka<Tuple<mjaeq, NodeContentParameters, NodeContent>>> mmbhe
        {
            add
            {
                EventHandler<knoka<Tuple<mjaeq, NodeContentParameters, NodeContent>>> eventHandler = iomxe;
                EventHandler<knoka<Tuple<mjaeq, NodeContentParameters, NodeContent>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<knoka<Tuple<mjaeq, NodeContentParameters, NodeContent>>> value2 = (EventHandler<knoka<Tuple<mjaeq, NodeContentParameters, NodeContent>>>)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref iomxe, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<knoka<Tuple<mjaeq, NodeContentParameters, NodeContent>>> eventHandler = iomxe;
                EventHandler<knoka<Tuple<mjaeq, NodeContentParameters, NodeContent>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<knoka<Tuple<mjaeq, NodeContentParameters, NodeContent>>> value2 = (EventHandler<knoka<Tuple<mjaeq, NodeContentParameters, NodeContent>>>)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref iomxe, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Same lock-free pattern and argument type as mmbhe, but kept in a separate field, tefwl.
        /// </summary>
        public event EventHandler<knoka<Tuple<mjaeq, NodeContentParameters, NodeContent>>> kmiou
        {
            add
            {
                EventHandler<knoka<Tuple<mjaeq, NodeContentParameters, NodeContent>>> eventHandler = tefwl;
                EventHandler<knoka<Tuple<mjaeq, NodeContentParameters, NodeContent>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<knoka<Tuple<mjaeq, NodeContentParameters, NodeContent>>> value2 = (EventHandler<knoka<Tuple<mjaeq, NodeContentParameters, NodeContent>>>)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref tefwl, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<knoka<Tuple<mjaeq, NodeContentParameters, NodeContent>>> eventHandler = tefwl;
                EventHandler<knoka<Tuple<mjaeq, NodeContentParameters, NodeContent>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<knoka<Tuple<mjaeq, NodeContentParameters, NodeContent>>> value2 = (EventHandler<knoka<Tuple<mjaeq, NodeContentParameters, NodeContent>>>)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref tefwl, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Built by knrlv on first read and cached in czhsq; if knrlv returns null, the next read
        /// calls it again.
        /// </summary>
        public dhzpv agfus => czhsq ?? (czhsq = knrlv());

        public object pstmz
        {
            get
            {
                return jadrm;
            }
            set
            {
                jadrm = value;
            }
        }

        /// <summary>
        /// The setter is private, so only code in ibhsd can change lxggt through this property.
        /// </summary>
        public string lcjlf
        {
            get
            {
                return lxggt;
            }
            private set
            {
                lxggt = value;
            }
        }

        /// <summary>
        /// The closure state keeps both nodes, this instance and a null uaymf, so state callbacks
        /// (eddix, keapv, ehvwk) can read them when mgbju.tyhbb invokes them.
        /// </summary>
        public virtual mjaeq fvsyz(mjaeq p0, mjaeq p1)
        {
            ktsyk state = new ktsyk();
            state.xvmrg = p0;
            state.qaras = p1;
            state.xtabr = this;
            state.uaymf = null;
            // Derived from the second node before the call and passed as the helper's first
            // argument; for this method it is not a fixed constant like false or null.
            state.cobzg = qgkqf.lyfvb(state.qaras);
            // Argument order used by every tyhbb call here: first value, an Action, the input
            // wrapped in oljsd, two pairs of Funcs converting to and from knoka, three Actions, a
            // final Func on the result, and an optional Func<bool>.
            return mgbju.tyhbb<mjaeq, mjaeq, mjaeq, mjaeq>(state.cobzg, new Action(state.eddix), new oljsd<mjaeq>(state.qaras), new Func<mjaeq, knoka<mjaeq>>(fzxro), new Func<knoka<mjaeq>, mjaeq>(mnbqs), new Func<mjaeq, knoka<mjaeq>>(bszzf), new Func<knoka<mjaeq>, mjaeq>(qansk), new Action<oljsd<mjaeq>>(yynql), new Action<knoka<mjaeq>>(lbkwm), new Action<knoka<mjaeq>>(jjyox), new Func<mjaeq, mjaeq>(state.keapv), new Func<bool>(state.ehvwk)).wzjvs(this);
        }

        /// <summary>
        /// Validation and redirection happen before any work: a set mmgzg throws, a remapped path
        /// re-enters this method, and a path this instance does not serve goes to osraf.uvnqx.
        /// </summary>
        public virtual mjaeq tpbco(dxtkw p0, mjaeq p1)
        {
            mmtio state = new mmtio();
            state.pcdbz = p0;
            state.esrzp = this;
            if (state.pcdbz.mmgzg)
            {
                throw new ArgumentException("parentPath");
            }
            // When Item1 is true the method restarts with Item2, so every later check runs on the
            // replacement path.
            Tuple<bool, dxtkw> tuple = mtodo.tfnwa(state.pcdbz);
            if (tuple.Item1)
            {
                return tpbco(tuple.Item2, p1);
            }
            if (!ozmgk(state.pcdbz))
            {
                return osraf.uvnqx(state.pcdbz).tpbco(state.pcdbz, p1);
            }
            // Runs only after ozmgk succeeded; a node that wjlzb does not accept for this path
            // throws FileSystemException.
            if (!wjlzb(state.pcdbz, p1))
            {
                throw new FileSystemException("parentPath and childNode.Parent.Path does not match!");
            }
            // Cleared so that fvsyz receives whatever state.wyxtj leaves in it during the
            // callback.
            state.ovebj = null;
            // Both scopes are disposed, cijyj first, before fvsyz runs, so fvsyz executes outside
            // them.
            using (zhqly.snxgo())
            {
                using (zhqly.cijyj())
                {
                    mgbju.ktnln<mjaeq>(this, new Func<mjaeq>(state.wyxtj));
                }
            }
            return fvsyz(state.ovebj, p1);
        }

        /// <summary>
        /// The path is resolved to a node with kfhxr, then handled exactly like a direct zlays
        /// call.
        /// </summary>
        public virtual mjaeq dvsxl(dxtkw p0)
        {
            return zlays(kfhxr(p0));
        }

        /// <summary>
        /// Same tyhbb layout as fvsyz, but the node itself is the first value and the Func steps
        /// are instance methods of ibhsd, except rezxx and ivdqt on the state.
        /// </summary>
        public virtual mjaeq zlays(mjaeq p0)
        {
            vekgt state = new vekgt();
            state.drhqs = p0;
            state.uiyui = this;
            return mgbju.tyhbb<mjaeq, mjaeq, mjaeq, mjaeq>(state.drhqs, new Action(state.rezxx), new oljsd<mjaeq>(state.drhqs), new Func<mjaeq, knoka<mjaeq>>(ibhln), new Func<knoka<mjaeq>, mjaeq>(dpqcb), new Func<mjaeq, knoka<mjaeq>>(icskq), new Func<knoka<mjaeq>, mjaeq>(jaktn), new Action<oljsd<mjaeq>>(rfcsr), new Action<knoka<mjaeq>>(vijfy), new Action<knoka<mjaeq>>(xlsal), new Func<mjaeq, mjaeq>(ocusx), new Func<bool>(state.ivdqt)).wzjvs(this);
        }

        /// <summary>
        /// The first value is false, and no Func&lt;bool&gt; is supplied (null), unlike fvsyz and
        /// zlays.
        /// </summary>
        public virtual bool whecn(mjaeq p0)
        {
            ipvxm state = new ipvxm();
            state.wuxrl = p0;
            state.sroip = this;
            return mgbju.tyhbb<mjaeq, Tuple<mjaeq, bool>, Tuple<mjaeq, bool>, bool>(false, new Action(state.cpysn), new oljsd<mjaeq>(state.wuxrl), new Func<mjaeq, knoka<Tuple<mjaeq, bool>>>(state.femcq), new Func<knoka<Tuple<mjaeq, bool>>, bool>(zjqkm), new Func<bool, knoka<Tuple<mjaeq, bool>>>(state.owqaa), new Func<knoka<Tuple<mjaeq, bool>>, bool>(egaql), new Action<oljsd<mjaeq>>(tgwcw), new Action<knoka<Tuple<mjaeq, bool>>>(oleop), new Action<knoka<Tuple<mjaeq, bool>>>(eaoey), new Func<bool, bool>(state.szzvb), null).wzjvs(this);
        }

        /// <summary>
        /// A set mmgzg throws ArgumentException here, while rqbum throws ArgumentNullException for
        /// the same condition.
        /// </summary>
        public virtual bool nvocv(dxtkw p0)
        {
            if (p0.mmgzg)
            {
                throw new ArgumentException("nodePath");
            }
            // Only Item2 of tfnwa is used; there is no restart on Item1 as in tpbco and rqbum.
            dxtkw nodePath = oohbs.tfnwa(p0).Item2;
            if (!ozmgk(nodePath))
            {
                // The cast to tlcfs calls this interface's nvocv on the other instance with the
                // remapped path.
                return ((tlcfs)osraf.uvnqx(nodePath)).nvocv(nodePath);
            }
            if (!huorc(nodePath))
            {
                // xlflc gets the path as passed in, p0, not the remapped nodePath.
                return xlflc(p0);
            }
            // The final answer comes from whecn on the node returned by ltbav().
            return whecn(ltbav());
        }

        /// <summary>
        /// The default NodeType value is passed through unchanged to mrfpq.
        /// </summary>
        public virtual IEnumerable<TNode> swbfh<TNode>(dxtkw p0, NodeType p1 = (NodeType)(-1)) where TNode : class, mjaeq
        {
            return mrfpq<TNode>(kfhxr(p0), p1);
        }

        /// <summary>
        /// The knoka tuple carries the node, the NodeType filter and a node sequence.
        /// </summary>
        public virtual IEnumerable<TNode> mrfpq<TNode>(mjaeq p0, NodeType p1 = (NodeType)(-1)) where TNode : class, mjaeq
        {
            vxrhy<TNode> state = new vxrhy<TNode>();
            state.kaqcq = p0;
            state.lhvqr = p1;
            state.erloz = this;
            // null is the first value, and a null result from wzjvs becomes an empty list, so
            // callers never get null.
            IEnumerable<mjaeq> nodes = mgbju.tyhbb<mjaeq, Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>, Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>, IEnumerable<mjaeq>>(null, new Action(state.yunix), new oljsd<mjaeq>(state.kaqcq), new Func<mjaeq, knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>>>(state.cfhks), new Func<knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>>, IEnumerable<mjaeq>>(jzmgy<TNode>), new Func<IEnumerable<mjaeq>, knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>>>(state.dibzf), new Func<knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>>, IEnumerable<mjaeq>>(dslel<TNode>), new Action<oljsd<mjaeq>>(mtlbq), new Action<knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>>>(inkbc), new Action<knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>>>(lqceu), new Func<IEnumerable<mjaeq>, IEnumerable<mjaeq>>(state.xrxtp), null).wzjvs(this) ?? new List<mjaeq>();
            // The static flag xsxcx.vjmqc picks which extension, lfkgp or cvwlb, turns the nodes
            // into TNode results.
            if (!xsxcx.vjmqc)
            {
                return this.lfkgp<TNode>(nodes);
            }
            return this.cvwlb<TNode>(nodes);
        }

        /// <summary>
        /// Checks run in a different order from tpbco: delegation through ozmgk happens before the
        /// tfnwa remap.
        /// </summary>
        public virtual mjaeq rqbum(dxtkw p0)
        {
            yhigl state = new yhigl();
            state.bpeth = p0;
            state.hjzjm = this;
            if (state.bpeth.mmgzg)
            {
                throw new ArgumentNullException("nodePath");
            }
            if (!ozmgk(state.bpeth))
            {
                return ((tlcfs)osraf.uvnqx(state.bpeth)).rqbum(state.bpeth);
            }
            // When Item1 is true the method restarts with Item2, so ozmgk is checked again on the
            // new path.
            Tuple<bool, dxtkw> tuple = oohbs.tfnwa(state.bpeth);
            if (tuple.Item1)
            {
                return rqbum(tuple.Item2);
            }
            // ewebh is null here, so tyhbb receives null as its first value; the Action xwypj is
            // an instance method, not a state callback.
            state.ewebh = null;
            return mgbju.tyhbb<dxtkw, Tuple<dxtkw, mjaeq>, Tuple<dxtkw, mjaeq>, mjaeq>(state.ewebh, new Action(xwypj), new oljsd<dxtkw>(state.bpeth), new Func<dxtkw, knoka<Tuple<dxtkw, mjaeq>>>(state.tjhdy), new Func<knoka<Tuple<dxtkw, mjaeq>>, mjaeq>(yzoiw), new Func<mjaeq, knoka<Tuple<dxtkw, mjaeq>>>(state.mspdy), new Func<knoka<Tuple<dxtkw, mjaeq>>, mjaeq>(pqufl), new Action<oljsd<dxtkw>>(oxjwj), new Action<knoka<Tuple<dxtkw, mjaeq>>>(vdfni), new Action<knoka<Tuple<dxtkw, mjaeq>>>(xqwsl), new Func<mjaeq, mjaeq>(state.jpocs), null).wzjvs(this);
        }
    }
}
